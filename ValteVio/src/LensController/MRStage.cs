using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AxMG17MotorLib;

namespace ValteVio.LensController
{
    /// <summary>
    /// Stage controller of the SPEA head (MDIMainFrm.m_MRStage). Two Thorlabs APT motor controls
    /// drive it: X is the rotation stage (angle in degrees) and Y the linear lens actuator (mm).
    /// The APT system control reports controllers that are unplugged. A move sets Moving and
    /// clears bmoveComplete of its axis; the axis' MoveComplete or HomeComplete event sets
    /// bmoveComplete. The callers poll these flags and clear them again, as does reSet.
    /// Shown with ShowDialog the form is also the editor of the distance sequences: maps of stage
    /// points on the substrate, kept in m_DistanceItemList and written to AnalCFG\DSequence.config
    /// by SPEAProperties.MapSave.
    /// </summary>
    public partial class MRStage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// APT channel 1; both controllers drive a single channel.
        /// </summary>
        private const int CHAN1_ID = 0;
        private const int MapMargin = 12;

        public bool bmoveCompleteX;
        public bool bmoveCompleteY;
        public bool MovingX;
        public bool MovingY;
        /// <summary>
        /// The stage points of the map drawn last, indexed [X, Y] by grid position.
        /// </summary>
        public SPEAProperties.StageAbsVal[,] m_StageAbsVal;

        private int m_SerialX, m_SerialY;
        private SPEAProperties.ScanMapSet m_EditMapSet;
        // The map of the SPEA window, put back when the editor closes.
        private SPEAProperties.StageAbsVal[,] m_CallerStageAbsVal;
        // The stage is driven on the thread that made this form. Calls from other threads are
        // invoked through this control, which keeps its handle: the form has none after the
        // editor dialog has closed under Mono.
        private readonly Control m_UIInvoker = new Control();

        public MRStage()
        {
            InitializeComponent();
            m_UIInvoker.CreateControl();
            cbScanType.SelectedIndex = 0;
        }

        #region Stage
        /// <summary>
        /// Starts the APT controls and takes each axis' connection state from its controller. The
        /// serial number of the linear (Y) controller names the SPEA calibration file
        /// (config\SPEAInfo-serial.config), which is read here; its acceleration and maximum speed,
        /// when set, are given to the Y controller.
        /// </summary>
        public void StageInit()
        {
            try
            {
                // An ActiveX control starts with its window; the stage may be initialised before
                // this form was ever shown.
                _ = axMG17System1.Handle;
                axMG17System1.StartCtrl();
            }
            catch (Exception ex)
            {
                MDIMainFrm.TRACELOG("Stage system control : " + ex.Message, ex.StackTrace, 0, true);
            }

            MDIMainFrm.m_SPEAHWInfo.bXLensConnected = StartMotor(axMotorX, out m_SerialX);
            MDIMainFrm.m_SPEAHWInfo.bYLensConnected = StartMotor(axMotorY, out m_SerialY);
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                MDIMainFrm.m_SPEAHWInfo.LinearSerial = m_SerialY.ToString();
                try
                {
                    DeviceInit.m_SPEAProperties.SPEAHWInfoLoad();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The SPEA calibration file can not be read : " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (MDIMainFrm.m_SPEAHWInfo.Acceleration > 0 && MDIMainFrm.m_SPEAHWInfo.MaxSpeed > 0)
                {
                    try
                    {
                        axMotorY.SetVelParams(CHAN1_ID, 0, MDIMainFrm.m_SPEAHWInfo.Acceleration, MDIMainFrm.m_SPEAHWInfo.MaxSpeed);
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG("Stage velocity : " + ex.Message, ex.StackTrace, 0, true);
                    }
                }
            }
            reSet();
        }

        /// <summary>
        /// An axis counts as connected when its control has started, talks to its controller and
        /// knows the controller's serial number.
        /// </summary>
        private bool StartMotor(AxMG17Motor motor, out int serial)
        {
            serial = 0;
            try
            {
                _ = motor.Handle;
                motor.StartCtrl();
                int hwType = 0;
                bool commsOK = false;
                motor.GetParentHWInfo(ref serial, ref hwType);
                motor.GetHWCommsOK(ref commsOK);
                if (!commsOK || serial == 0) return false;
                motor.EnableHWChannel(CHAN1_ID);
                return true;
            }
            catch (Exception ex)
            {
                MDIMainFrm.TRACELOG("Stage motor control : " + ex.Message, ex.StackTrace, 0, true);
                return false;
            }
        }

        /// <summary>
        /// Both axes move to their home position; HomeComplete ends the move like MoveComplete.
        /// </summary>
        public void goHome(bool bHomeX, bool bHomeY)
        {
            if (m_UIInvoker.InvokeRequired)
            {
                m_UIInvoker.Invoke(new Action<bool, bool>(goHome), bHomeX, bHomeY);
                return;
            }
            if (bHomeX && MDIMainFrm.m_SPEAHWInfo.bXLensConnected) Home(axMotorX, ref MovingX, ref bmoveCompleteX);
            if (bHomeY && MDIMainFrm.m_SPEAHWInfo.bYLensConnected) Home(axMotorY, ref MovingY, ref bmoveCompleteY);
        }

        private void Home(AxMG17Motor motor, ref bool Moving, ref bool bmoveComplete)
        {
            Moving = true;
            bmoveComplete = false;
            try
            {
                if (motor.MoveHome(CHAN1_ID, false) != 0) Moving = false;
            }
            catch (Exception ex)
            {
                Moving = false;
                MDIMainFrm.TRACELOG("Stage home : " + ex.Message, ex.StackTrace, 0, true);
            }
        }

        /// <summary>
        /// Turns the rotation stage to Angle degrees (-360 to 360); bWait blocks until the move
        /// has ended. False, and no move, when the X stage is not connected, the angle is out of
        /// range or the controller refuses the move.
        /// </summary>
        public bool XMoveAbsoluteEnc(double Angle, bool bWait)
        {
            if (m_UIInvoker.InvokeRequired) return (bool)m_UIInvoker.Invoke(new Func<double, bool, bool>(XMoveAbsoluteEnc), Angle, bWait);
            if (!MDIMainFrm.m_SPEAHWInfo.bXLensConnected || double.IsNaN(Angle) || Angle < -360 || Angle > 360) return false;

            MovingX = true;
            bmoveCompleteX = false;
            if (!MoveAbsolute(axMotorX, Angle, bWait))
            {
                MovingX = false;
                return false;
            }
            if (bWait) bmoveCompleteX = true;
            return true;
        }

        /// <summary>
        /// Moves the lens actuator to the position that focuses at WorkingDistance mm (see
        /// YMoveManualPos); bWait blocks until the move has ended. False, and no move, when the Y
        /// stage is not connected, the position cannot be reached or the controller refuses the
        /// move.
        /// </summary>
        public bool YMoveAbsoluteEnc(double WorkingDistance, bool bWait)
        {
            double Position;
            YMoveManualPos(WorkingDistance, out Position);
            return YMoveActuator(Position, bWait);
        }

        /// <summary>
        /// Moves the lens actuator to Position mm, as entered in the calibration window; bWait
        /// blocks until the move has ended. False, and no move, when the Y stage is not connected,
        /// the position is outside its travel or the controller refuses the move.
        /// </summary>
        public bool YMoveActuator(double Position, bool bWait)
        {
            if (m_UIInvoker.InvokeRequired) return (bool)m_UIInvoker.Invoke(new Func<double, bool, bool>(YMoveActuator), Position, bWait);
            if (!MDIMainFrm.m_SPEAHWInfo.bYLensConnected || !InTravel(axMotorY, Position)) return false;

            MovingY = true;
            bmoveCompleteY = false;
            if (!MoveAbsolute(axMotorY, Position, bWait))
            {
                MovingY = false;
                return false;
            }
            if (bWait) bmoveCompleteY = true;
            return true;
        }

        /// <summary>
        /// The actuator position in mm that focuses the lens at WorkingDistance mm, from the SPEA
        /// calibration. CalMode 0 solves the lens equation of M1+M2, H, P1 (P2 from 1000 mm on)
        /// and F as the calibration window does; the other mode interpolates linearly in the
        /// distance table. NaN when the distance can not be focused (no real solution, or outside
        /// the table). Nothing moves: the manual SPEA model shows the position to set by hand.
        /// </summary>
        public void YMoveManualPos(double WorkingDistance, out double Position)
        {
            MDIMainFrm.SPEAHWINFO info = MDIMainFrm.m_SPEAHWInfo;
            if (info.SPEACalMode == 0)
            {
                double m = info.M1 + info.M2;
                double h = info.H;
                double f = info.F;
                double p = WorkingDistance < 1000 ? info.P1 : info.P2;
                // Smaller root of x² − (WD + m − 2h − p)·x + ((h + p)(h − WD − m) + f(WD + m + p)) = 0.
                Position = ((WorkingDistance + m - 2 * h - p) - Math.Sqrt(Math.Pow(2 * h + p - WorkingDistance - m, 2) - 4 * ((h + p) * (h - WorkingDistance - m) + f * (WorkingDistance + m + p)))) / 2;
            }
            else
                Position = Interpolate(info.Distance, info.ActPosition, WorkingDistance);
        }

        private static double Interpolate(double[] Distance, double[] ActPosition, double WorkingDistance)
        {
            if (Distance == null || ActPosition == null) return double.NaN;
            int count = Math.Min(Distance.Length, ActPosition.Length);
            for (int i = 0; i < count; i++)
            {
                if (Distance[i] == WorkingDistance) return ActPosition[i];
                if (i + 1 < count && Math.Min(Distance[i], Distance[i + 1]) < WorkingDistance && WorkingDistance < Math.Max(Distance[i], Distance[i + 1]))
                    return ActPosition[i] + (ActPosition[i + 1] - ActPosition[i]) * (WorkingDistance - Distance[i]) / (Distance[i + 1] - Distance[i]);
            }
            return double.NaN;
        }

        /// <summary>
        /// A controller that reports no travel limits takes any finite position.
        /// </summary>
        private bool InTravel(AxMG17Motor motor, double Position)
        {
            if (double.IsNaN(Position) || double.IsInfinity(Position)) return false;
            float minPos = 0, maxPos = 0, pitch = 0;
            int units = 0, dirSense = 0;
            try
            {
                motor.GetStageAxisInfo(CHAN1_ID, ref minPos, ref maxPos, ref units, ref pitch, ref dirSense);
            }
            catch (Exception ex)
            {
                MDIMainFrm.TRACELOG("Stage axis : " + ex.Message, ex.StackTrace, 0, true);
                return false;
            }
            return maxPos <= minPos || (Position >= minPos && Position <= maxPos);
        }

        private bool MoveAbsolute(AxMG17Motor motor, double Position, bool bWait)
        {
            try
            {
                return motor.SetAbsMovePos(CHAN1_ID, (float)Position) == 0 && motor.MoveAbsolute(CHAN1_ID, bWait) == 0;
            }
            catch (Exception ex)
            {
                MDIMainFrm.TRACELOG("Stage move : " + ex.Message, ex.StackTrace, 0, true);
                return false;
            }
        }

        /// <summary>
        /// Clears the moving and completion flags of both axes.
        /// </summary>
        public void reSet()
        {
            MovingX = false;
            MovingY = false;
            bmoveCompleteX = false;
            bmoveCompleteY = false;
        }

        private void axMotorX_MoveComplete(object sender, _DMG17MotorEvents_MoveCompleteEvent e)
        {
            AxisDone(true);
        }

        private void axMotorX_HomeComplete(object sender, _DMG17MotorEvents_HomeCompleteEvent e)
        {
            AxisDone(true);
        }

        private void axMotorY_MoveComplete(object sender, _DMG17MotorEvents_MoveCompleteEvent e)
        {
            AxisDone(false);
        }

        private void axMotorY_HomeComplete(object sender, _DMG17MotorEvents_HomeCompleteEvent e)
        {
            AxisDone(false);
        }

        /// <summary>
        /// Marks the axis' move complete and shows the reached position in the SPEA window: the
        /// X angle, and for Y the actuator position, from which LensPosY_update derives the
        /// working distance.
        /// </summary>
        private void AxisDone(bool bAxisX)
        {
            float Position = 0;
            try
            {
                (bAxisX ? axMotorX : axMotorY).GetPosition(CHAN1_ID, ref Position);
            }
            catch (Exception ex)
            {
                MDIMainFrm.TRACELOG("Stage position : " + ex.Message, ex.StackTrace, 0, true);
            }
            if (bAxisX) bmoveCompleteX = true;
            else bmoveCompleteY = true;

            DataSROES dataSROES = MDIMainFrm.m_SROESData[0];
            if (dataSROES == null || dataSROES.IsDisposed) return;
            MethodInvoker update = delegate
            {
                if (bAxisX) dataSROES.LensPosX_update(Position);
                else dataSROES.LensPosY_update(Position);
            };
            if (dataSROES.InvokeRequired) dataSROES.BeginInvoke(update);
            else update();
        }

        /// <summary>
        /// An unplugged controller takes its axis out of use until the next StageInit.
        /// </summary>
        private void axMG17System1_HWUnitRemoved(object sender, AxMG17SystemLib._DMG17SystemEvents_HWUnitRemovedEvent e)
        {
            if (e.lSerialNum == m_SerialX) MDIMainFrm.m_SPEAHWInfo.bXLensConnected = false;
            if (e.lSerialNum == m_SerialY) MDIMainFrm.m_SPEAHWInfo.bYLensConnected = false;
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            StageInit();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            goHome(true, true);
        }
        #endregion

        #region Map
        /// <summary>
        /// Draws the map into Box at the size of MapPanel: the substrate outline (a rectangle, or an
        /// ellipse for ScanType 1) and a dot per stage point, filled when the point is measured
        /// (inclusion) and hollow when not. With bLoaded false the points are first made from set
        /// (CreateMap); with true the points already in m_StageAbsVal are drawn. Each dot's
        /// position in the picture is kept in DrawPointX/DrawPointY for MoveCompleteDraw.
        /// </summary>
        public void DrawMap(Panel MapPanel, PictureBox Box, SPEAProperties.ScanMapSet set, bool bLoaded)
        {
            if (!bLoaded) CreateMap(set);
            if (m_StageAbsVal == null) return;

            int sizeX = Math.Min(set.MapSizeX, m_StageAbsVal.GetLength(0));
            int sizeY = Math.Min(set.MapSizeY, m_StageAbsVal.GetLength(1));
            int width = Math.Max(MapPanel.ClientSize.Width, 100);
            int height = Math.Max(MapPanel.ClientSize.Height, 100);

            // The scale fits the substrate and every point, also points off the substrate.
            double extentX = Math.Max(set.SubstrateSizeX, 1);
            double extentY = Math.Max(set.SubstrateSizeY, 1);
            for (int x = 0; x < sizeX; x++)
            {
                for (int y = 0; y < sizeY; y++)
                {
                    extentX = Math.Max(extentX, 2 * Math.Abs(m_StageAbsVal[x, y].DistX));
                    extentY = Math.Max(extentY, 2 * Math.Abs(m_StageAbsVal[x, y].DistY));
                }
            }
            double scale = Math.Min((width - 2 * MapMargin) / extentX, (height - 2 * MapMargin) / extentY);

            Bitmap map = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(map))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float subWidth = (float)(set.SubstrateSizeX * scale);
                float subHeight = (float)(set.SubstrateSizeY * scale);
                if (set.ScanType == 1)
                    g.DrawEllipse(Pens.DimGray, (width - subWidth) / 2, (height - subHeight) / 2, subWidth, subHeight);
                else
                    g.DrawRectangle(Pens.DimGray, (width - subWidth) / 2, (height - subHeight) / 2, subWidth, subHeight);

                for (int x = 0; x < sizeX; x++)
                {
                    for (int y = 0; y < sizeY; y++)
                    {
                        // The substrate's Y axis points up in the picture.
                        m_StageAbsVal[x, y].DrawPointX = (int)Math.Round(width / 2.0 + m_StageAbsVal[x, y].DistX * scale);
                        m_StageAbsVal[x, y].DrawPointY = (int)Math.Round(height / 2.0 - m_StageAbsVal[x, y].DistY * scale);
                        DrawPoint(g, m_StageAbsVal[x, y], m_StageAbsVal[x, y].inclusion ? Brushes.SteelBlue : null);
                    }
                }
            }
            Image old = Box.Image;
            Box.Image = map;
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Marks the point StagePosition (by its grid position) as reached on a map drawn by
        /// DrawMap.
        /// </summary>
        public void MoveCompleteDraw(PictureBox Box, SPEAProperties.StageAbsVal StagePosition)
        {
            if (Box.Image == null || m_StageAbsVal == null) return;
            if (StagePosition.X < 0 || StagePosition.Y < 0 || StagePosition.X >= m_StageAbsVal.GetLength(0) || StagePosition.Y >= m_StageAbsVal.GetLength(1)) return;

            using (Graphics g = Graphics.FromImage(Box.Image))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPoint(g, m_StageAbsVal[StagePosition.X, StagePosition.Y], Brushes.Red);
            }
            Box.Invalidate();
        }

        private static void DrawPoint(Graphics g, SPEAProperties.StageAbsVal point, Brush fill)
        {
            if (fill != null) g.FillEllipse(fill, point.DrawPointX - 4, point.DrawPointY - 4, 8, 8);
            else g.DrawEllipse(Pens.Gray, point.DrawPointX - 4, point.DrawPointY - 4, 8, 8);
        }

        /// <summary>
        /// Makes the points of a MapSizeX × MapSizeY grid, SpaceInterX/Y mm apart and centred on
        /// the substrate centre. The SPEA head stands DisSPEAtoCen mm from the centre, in front of
        /// the substrate's lower edge (DistY = -DisSPEAtoCen). A point's theta is the angle the
        /// rotation stage turns to face it (degrees, 0 straight ahead, positive towards +X) and
        /// its radians field the distance to it, the lens working distance. A point is measured
        /// (inclusion) when it lies on the substrate: inside the rectangle, or for ScanType 1
        /// inside the inscribed ellipse.
        /// </summary>
        private void CreateMap(SPEAProperties.ScanMapSet set)
        {
            m_StageAbsVal = new SPEAProperties.StageAbsVal[Math.Max(set.MapSizeX, 1), Math.Max(set.MapSizeY, 1)];
            double halfX = set.SubstrateSizeX / 2.0;
            double halfY = set.SubstrateSizeY / 2.0;
            for (int y = 0; y < set.MapSizeY; y++)
            {
                for (int x = 0; x < set.MapSizeX; x++)
                {
                    double DistX = (x - (set.MapSizeX - 1) / 2.0) * set.SpaceInterX;
                    double DistY = (y - (set.MapSizeY - 1) / 2.0) * set.SpaceInterY;
                    double ahead = DistY + set.DisSPEAtoCen;

                    SPEAProperties.StageAbsVal point = new SPEAProperties.StageAbsVal();
                    point.X = x;
                    point.Y = y;
                    point.DistX = DistX;
                    point.DistY = DistY;
                    point.theta = Math.Atan2(DistX, ahead) * 180 / Math.PI;
                    point.radians = Math.Sqrt(DistX * DistX + ahead * ahead);
                    if (set.ScanType == 1)
                        point.inclusion = halfX > 0 && halfY > 0 && Math.Pow(DistX / halfX, 2) + Math.Pow(DistY / halfY, 2) <= 1;
                    else
                        point.inclusion = Math.Abs(DistX) <= halfX && Math.Abs(DistY) <= halfY;
                    m_StageAbsVal[x, y] = point;
                }
            }
        }
        #endregion

        #region Distance sequence editor
        private void MRStage_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                m_CallerStageAbsVal = m_StageAbsVal;
                m_StageAbsVal = null;
                if (MapBox.Image != null)
                {
                    MapBox.Image.Dispose();
                    MapBox.Image = null;
                }
                RefreshNames(null);
            }
            else
                m_StageAbsVal = m_CallerStageAbsVal;
        }

        private void RefreshNames(string SelName)
        {
            cbDSName.Items.Clear();
            foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_DistanceItemList)
                cbDSName.Items.Add(item.Name);
            cbDSName.Text = SelName ?? "";
        }

        /// <summary>
        /// Shows a saved sequence: its map settings go to the editor and its points are drawn.
        /// </summary>
        private void cbDSName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDSName.SelectedIndex < 0) return;
            MDIMainFrm.DistanceItemList item = MDIMainFrm.m_DistanceItemList[cbDSName.SelectedIndex];

            m_EditMapSet = item.sScanMapSet;
            numSubX.Value = Clamp(numSubX, m_EditMapSet.SubstrateSizeX);
            numSubY.Value = Clamp(numSubY, m_EditMapSet.SubstrateSizeY);
            numMapX.Value = Clamp(numMapX, m_EditMapSet.MapSizeX);
            numMapY.Value = Clamp(numMapY, m_EditMapSet.MapSizeY);
            numSpaceX.Value = Clamp(numSpaceX, m_EditMapSet.SpaceInterX);
            numSpaceY.Value = Clamp(numSpaceY, m_EditMapSet.SpaceInterY);
            numDisSPEA.Value = Clamp(numDisSPEA, m_EditMapSet.DisSPEAtoCen);
            numHold.Value = Clamp(numHold, m_EditMapSet.hold);
            cbScanType.SelectedIndex = m_EditMapSet.ScanType == 1 ? 1 : 0;

            m_StageAbsVal = new SPEAProperties.StageAbsVal[Math.Max(m_EditMapSet.MapSizeX, 1), Math.Max(m_EditMapSet.MapSizeY, 1)];
            foreach (SPEAProperties.StageAbsVal point in item.sStageAbsVal)
            {
                if (point.X >= 0 && point.Y >= 0 && point.X < m_StageAbsVal.GetLength(0) && point.Y < m_StageAbsVal.GetLength(1))
                    m_StageAbsVal[point.X, point.Y] = point;
            }
            DrawMap(panel_Map, MapBox, m_EditMapSet, true);
        }

        private static decimal Clamp(NumericUpDown num, double value)
        {
            return (decimal)Math.Max((double)num.Minimum, Math.Min((double)num.Maximum, value));
        }

        private void btnCreateMap_Click(object sender, EventArgs e)
        {
            m_EditMapSet.SubstrateSizeX = (int)numSubX.Value;
            m_EditMapSet.SubstrateSizeY = (int)numSubY.Value;
            m_EditMapSet.MapSizeX = (int)numMapX.Value;
            m_EditMapSet.MapSizeY = (int)numMapY.Value;
            m_EditMapSet.SpaceInterX = (double)numSpaceX.Value;
            m_EditMapSet.SpaceInterY = (double)numSpaceY.Value;
            m_EditMapSet.DisSPEAtoCen = (int)numDisSPEA.Value;
            m_EditMapSet.ScanType = cbScanType.SelectedIndex;
            m_EditMapSet.hold = (int)numHold.Value;
            DrawMap(panel_Map, MapBox, m_EditMapSet, false);
        }

        /// <summary>
        /// A click on a dot takes the point in or out of the measurement.
        /// </summary>
        private void MapBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_StageAbsVal == null || MapBox.Image == null) return;
            for (int x = 0; x < Math.Min(m_EditMapSet.MapSizeX, m_StageAbsVal.GetLength(0)); x++)
            {
                for (int y = 0; y < Math.Min(m_EditMapSet.MapSizeY, m_StageAbsVal.GetLength(1)); y++)
                {
                    if (Math.Abs(m_StageAbsVal[x, y].DrawPointX - e.X) <= 5 && Math.Abs(m_StageAbsVal[x, y].DrawPointY - e.Y) <= 5)
                    {
                        m_StageAbsVal[x, y].inclusion = !m_StageAbsVal[x, y].inclusion;
                        DrawMap(panel_Map, MapBox, m_EditMapSet, true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the map under the name typed (replacing a sequence of that name) and rewrites
        /// DSequence.config. The points are stored row by row, X running fastest.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = cbDSName.Text.Trim();
            if (name == "" || m_StageAbsVal == null)
            {
                MessageBox.Show("Enter a name and create the map first.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_EditMapSet.hold = (int)numHold.Value;

            MDIMainFrm.DistanceItemList item = new MDIMainFrm.DistanceItemList();
            item.Name = name;
            item.sScanMapSet = m_EditMapSet;
            item.HoldingTime = m_EditMapSet.hold;
            item.Count = m_EditMapSet.MapSizeX * m_EditMapSet.MapSizeY;
            item.sStageAbsVal = new SPEAProperties.StageAbsVal[item.Count];
            for (int y = 0; y < m_EditMapSet.MapSizeY; y++)
                for (int x = 0; x < m_EditMapSet.MapSizeX; x++)
                    item.sStageAbsVal[y * m_EditMapSet.MapSizeX + x] = m_StageAbsVal[x, y];

            int index = MDIMainFrm.m_DistanceItemList.FindIndex(d => d.Name == name);
            if (index >= 0) MDIMainFrm.m_DistanceItemList[index] = item;
            else MDIMainFrm.m_DistanceItemList.Add(item);
            DeviceInit.m_SPEAProperties.MapSave();
            RefreshNames(name);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = cbDSName.Text.Trim();
            int index = MDIMainFrm.m_DistanceItemList.FindIndex(d => d.Name == name);
            if (index < 0) return;
            if (MessageBox.Show("Delete the distance sequence " + name + "?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            MDIMainFrm.m_DistanceItemList.RemoveAt(index);
            DeviceInit.m_SPEAProperties.MapSave();
            RefreshNames(null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
