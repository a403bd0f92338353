/*
 * Builds or edits a set of per-position correction factors for a scan map from spectra measured at
 * several flow rates, as a four-page DevExpress wizard. The first page takes the number of flow
 * rates, the map and an ID. Entering the data page binds the map to the shared scan form
 * `m_SROESData[0]` and rebuilds the flow-rate list. Each Get Data runs a test scan there, polls
 * its flag and stores the raw spectra on the selected row. The correction page interpolates every
 * spectrum at the target wavelength, divides by flow rate, fits a polynomial over flow rate per
 * position and evaluates it at zero flow. The completion page writes the name and map name into
 * `PseudoItem`.
 */
using DevExpress.XtraWizard;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace ValteVio.PseudoA
{
    public partial class wizardPseudoA : DevExpress.XtraEditors.XtraForm
    {
        //=== 생성, 수정 구분 ==========================
        private bool m_modify;
        /// <summary>
        /// Set only in create mode, from the constructor's Channel argument.
        /// </summary>
        private int CurrCh;
        /// <summary>
        /// In modify mode the constructor's Channel argument is this index into
        /// `MDIMainFrm.m_PseudoActItemList`.
        /// </summary>
        private int PseudoIndex;
        //////////////////////////////////////////////////////////////////////
        private ListViewItem lvItem;
        private ListViewItem.ListViewSubItem lvSubItem;
        private MDIMainFrm.GroupDevList nGroupDevList;

        private NationalInstruments.UI.XYCursor[] SepaCursor;
        private Color[] linecolor = {Color.Red, Color.Blue, Color.Green,
		                Color.Purple, Color.Yellow, Color.Brown,
		                Color.Orange, Color.Pink, Color.Violet,Color.Tan};
        //그래프 Cursor Position값
        public struct CursorIntpData
        {
            /// <summary>
            /// Index of the wavelength sample just below the target wavelength; `CoeffY` is the
            /// fraction of the way from it to the next sample, between 0 and 1 when a match is
            /// found.
            /// </summary>
            public int IntpXindex;
            public double CoeffY;
        }
        
        /// <summary>
        /// Written by the wavelength search in the calc methods and read right after by their EEDF
        /// loops, so the search must run first.
        /// </summary>
        private CursorIntpData m_xyCursorPos = new CursorIntpData();

        /// <summary>
        /// Map bound on entry to the data page; its `sScanMapSet` sizes and `sStageAbsVal`
        /// positions bound every loop in the calculation and the graph.
        /// </summary>
        public MDIMainFrm.DistanceItemList DistanceItam;
        /// <summary>
        /// The set being built or edited; the wizard pages fill it step by step and it is public,
        /// so it can be read after the dialog closes.
        /// </summary>
        public MDIMainFrm.DistanceItemList PseudoItem;
        public struct FlowRateData
        {
            /// <summary>
            /// Flow rate in sccm, taken from the second column of `FRList`. `FlowRawData` is
            /// indexed [map position][pixel]; `EEDF` holds one value per map position.
            /// </summary>
            public int FlowRate;
            public double[][] FlowRawData;
            public double[] EEDF;
        }
        /// <summary>
        /// Count and map seen on the last entry to the data page; when both are unchanged on
        /// re-entry, the list and the collected data are kept.
        /// </summary>
        int OldFlowNum = 0;
        string OldMapList = "";
        public struct  PseudoAData
        {
            //Template MapName
            public string MapName;

            //PseudoAData Name
            public string Name;
            //FlowData 갯수
            public int Count;
            //
            public FlowRateData[] FlowData;
            //WavelengthTabel
            public double[] WLTable;
            //Calc WaveLength(no value)
            public double wavelength;
            //Correction Factor
            public double[] CorectionFactor;
        }

        /// <summary>
        /// Polls every 500 ms with a Windows Forms timer, so each tick runs on the UI thread. The
        /// callback runs once, on the first tick that finds `PseudoATestScan` cleared, and then the
        /// timer is disposed.
        /// </summary>
        public void ScanComplete(ScanCompleteDele _callCompleteMethod)
        {
            Timer t = new Timer();
            t.Interval = 500;
            t.Start();
            int count = 0;
            t.Tick += (a, b) =>
            {
                // `btnGetData_Click` sets this flag to true before starting the scan; the wait
                // ends when it reads false again.
                if (!MDIMainFrm.m_SROESData[0].PseudoATestScan)
                {
                    _callCompleteMethod();
                    t.Dispose();
                }
                else
                {
                    count++;
                }
            };
        }

        public delegate void ScanCompleteDele();

        /// <summary>
        /// Channel means a channel in create mode and a list index in modify mode. Modify mode
        /// loads the stored set, locks the first-page inputs and allows Next on the first two
        /// pages, because the data already exists.
        /// </summary>
        public wizardPseudoA(int Channel, bool modify = false)
        {
            InitializeComponent();

            m_modify = modify;

            if (!modify)
            {
                CurrCh = Channel;
                // A new set starts empty; modify mode takes the stored one below.
                PseudoItem = new MDIMainFrm.DistanceItemList();
            }
            else
                PseudoIndex = Channel;

            // Must run before `cbMapList.Text` is set below, because a drop-down list can only
            // select text among its items.
            InitList();

            if (modify)
            {
                PseudoItem = MDIMainFrm.m_PseudoActItemList[PseudoIndex];
                CFSizeY.Enabled = false;
                cbMapList.Enabled = false;
                strCFID.Enabled = false;
                btnGetData.Enabled = false;
                // In modify mode the flow-rate count comes from the stored `FlowData` length.
                CFSizeY.Value = PseudoItem.m_PseudoAData.FlowData.Length;
                cbMapList.Text = PseudoItem.m_PseudoAData.MapName;
                strCFID.Text = PseudoItem.m_PseudoAData.Name;
                RegistrationDevGroup.AllowNext = true;
                PseudoAGetData.AllowNext = true;
            }
        }

        /// <summary>
        /// Adds the map names in list order, so a combo index is also an index into
        /// `MDIMainFrm.m_DistanceItemList`. The create path on the data page relies on this.
        /// </summary>
        private void InitList()
        {
            int index = 0;
            int cur_index = 0;
            cbMapList.Items.Clear();
            
            foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_DistanceItemList)
            {
                cbMapList.Items.Add(item.Name);
                if (MDIMainFrm.m_SelDistanceName == item.Name)
                {
                    cur_index = index;
                }
                index++;
            }
        }
        
        /// <summary>
        /// Returns OK to the code that showed the dialog; `PseudoItem` then holds the finished set.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void strPseudoID_TextChanged(object sender, EventArgs e)
        {
            //=== Device ID Search ===//
            RegistrationDevGroup.AllowNext = strCFID.Text != string.Empty && cbMapList.SelectedIndex >= 0;

            // An ID of a stored set blocks Next and shows an error. This runs on every edit, so
            // each keystroke that matches shows the message again. A set being modified keeps
            // its own ID.
            for (int i = 0; i < MDIMainFrm.m_PseudoActItemList.Count; i++)
            {
                if (!m_modify && strCFID.Text == MDIMainFrm.m_PseudoActItemList[i].m_PseudoAData.Name)
                {
                    RegistrationDevGroup.AllowNext = false;
                    MessageBox.Show(strCFID.Text + " :PseudoA ID already exists", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Applies the same rule as the ID handler: Next needs both a non-empty ID and a selected
        /// map.
        /// </summary>
        private void cbMapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegistrationDevGroup.AllowNext = strCFID.Text != string.Empty && cbMapList.SelectedIndex >= 0;
            
        }

        /// <summary>
        /// Shows the row number and loads the row's flow rate into `SetFlowrate`, so the user can
        /// edit it and press FlowSet. With no selection there is nothing to show.
        /// </summary>
        private void FRList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FRList.SelectedItems.Count == 0)
                return;

            Nolabel.Text = "No." + FRList.SelectedItems[0].SubItems[0].Text;
            // Parses text that this form wrote itself: either a default value from the list build
            // or a `SetFlowrate` value.
            SetFlowrate.Value = int.Parse(FRList.SelectedItems[0].SubItems[1].Text);
        }

        private void btnFlowSet_Click(object sender, EventArgs e)
        {
            if (FRList.SelectedItems.Count == 0)
                return;

            // Only the list text changes here; the values are copied into `FlowData` when the
            // Correction Factor page is entered.
            FRList.SelectedItems[0].SubItems[1].Text = SetFlowrate.Value.ToString();
        }

        

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Raised before the test run; `ScanComplete` waits for it to clear again.
            MDIMainFrm.m_SROESData[0].PseudoATestScan = true;
            // Mono disables the other forms while this dialog is modal, and PerformClick ignores a
            // button of a disabled form, so the Test Run handler is called.
            MDIMainFrm.m_SROESData[0].btnDSTestRun_Click(MDIMainFrm.m_SROESData[0].btnDSTestRun, EventArgs.Empty);
            // Disabling the wizard blocks page changes and further clicks until `GetDataComplete`
            // enables it again.
            this.Enabled = false;

            ScanComplete(GetDataComplete);
            
        }

        /// <summary>
        /// Stores the scan form's `DisRawData` at the selected row's index and marks that row with
        /// image 0; image 3 marks a row without data (see the list build).
        /// </summary>
        private void GetDataComplete()
        {
            this.Enabled = true;
            FRList.SelectedItems[0].ImageIndex = 0;
            PseudoItem.m_PseudoAData.FlowData[FRList.SelectedItems[0].Index].FlowRawData = MDIMainFrm.m_SROESData[0].pDataProcessing.DisRawData;

            //=== Flow rate를 전부 확인후 모든 DATA가 존재할 때 다음으로 넘어간다. ==//
            PseudoAGetData.AllowNext = true;
            // Next stays allowed only when no row still shows image 3, meaning every flow rate has
            // its spectra.
            for (int i = 0; i < FRList.Items.Count; i++)
            {
                if (FRList.Items[i].ImageIndex == 3)
                {
                    PseudoAGetData.AllowNext = false;
                    break;
                }
            }
        }

        private void GroupWizardpage_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        
        {
            // Dispatches on the name of the page just entered.
            if (e.Page.Name == "PseudoAGetData")
            {
                if (CFSizeY.Value == OldFlowNum && cbMapList.SelectedItem == OldMapList)
                    return;

                OldFlowNum = (int)CFSizeY.Value;
                OldMapList = cbMapList.SelectedItem.ToString();

                if (!m_modify)
                {
                    // Relies on the combo order matching `m_DistanceItemList`, as filled by
                    // `InitList`.
                    DistanceItam = MDIMainFrm.m_DistanceItemList[cbMapList.SelectedIndex];
                }
                else
                {
                    // Modify mode finds the map by its stored name, because the combo is locked.
                    for (int i = 0; i < MDIMainFrm.m_DistanceItemList.Count; i++)
                    {
                        if (PseudoItem.m_PseudoAData.MapName == MDIMainFrm.m_DistanceItemList[i].Name)
                        {
                            DistanceItam = MDIMainFrm.m_DistanceItemList[i];
                            break;
                        }
                    }
                }

                // The scan form's test runs now use this map.
                MDIMainFrm.m_SROESData[0].DistanceScanTest = DistanceItam;
                
                //=== Sameple Dummy Data Redraw ===//
                MDIMainFrm.m_SROESData[0].Invoke(new DataSROES.DelegateDSTableAndMap(MDIMainFrm.m_SROESData[0].DSTableAndMapInit), DistanceItam.Count, DistanceItam, null);
                
                // `PseudoItem.Count` takes the map's count, while `m_PseudoAData.Count` is the
                // number of flow rates.
                PseudoItem.Count = DistanceItam.Count;
                PseudoItem.m_PseudoAData.Count = (int)CFSizeY.Value;
                // Create mode starts with empty flow data; modify mode keeps the stored raw
                // spectra.
                if (!m_modify)
                    PseudoItem.m_PseudoAData.FlowData = new FlowRateData[(int)CFSizeY.Value];

                FRList.Items.Clear();


                for (int i = 0; i < CFSizeY.Value; i++)
                {
                    // Image 0 means the data is present (modify); image 3 means the data is still
                    // missing (create).
                    int image_idx = (m_modify == true) ? 0 : 3;

                    // The default flow rate is 4 sccm times the row number: row 1 gets 4, row 5
                    // gets 20.
                    ListViewItem lvi = new ListViewItem(new string[]{(i + 1).ToString(), ((i + 1) * 4).ToString() },image_idx);
                    FRList.Items.Add(lvi);
                }

                //=== Listview 첫행 자동 선택 ===//
                FRList.Items[0].Selected = true;
                // Keeps the highlight visible when focus leaves the list. Selecting the first row
                // also fires `FRList_SelectedIndexChanged`, which loads it into the editors.
                FRList.HideSelection = false;
                FRList.Select();
            }
            else if (e.Page.Name == "CorrectionFactor")
            {
                // Copies each row's flow rate into `FlowData` by row index; the calculation reads
                // them from there.
                for (int i = 0; i < FRList.Items.Count; i++)
                    PseudoItem.m_PseudoAData.FlowData[i].FlowRate = int.Parse(FRList.Items[i].SubItems[1].Text);

                SelectXList.Items.Clear();
                // Lists the X value of the first `MapSizeX` entries of `sStageAbsVal`.
                for (int i = 0; i < DistanceItam.sScanMapSet.MapSizeX; i++)
                    SelectXList.Items.Add(DistanceItam.sStageAbsVal[i].X.ToString());

            }
            else if (e.Page.Name == "completionPage")
            {
                // Fills in the set's name and map name only now, from the first-page inputs.
                strID.Text = strCFID.Text;
                PseudoItem.m_PseudoAData.Name = strCFID.Text;
                PseudoItem.m_PseudoAData.MapName = cbMapList.SelectedItem.ToString();
                completionPage.AllowFinish = true;
            }
        }

        /// <summary>
        /// Create mode uses the scan form's current wavelength axis; modify mode uses the `WLTable`
        /// stored with the set.
        /// </summary>
        private void btnCalcCoeff_Click(object sender, EventArgs e)
        {
            if (!m_modify)
                CreateCalcCoeff();
            else
                ModifyCalcCoeff();
        }

        private void CreateCalcCoeff()
        {
            //=== Scan Map 가로,세로 사이즈보 ===//
            int iMapSizeX = DistanceItam.sScanMapSet.MapSizeX;
            // Positions are stored flat: there are `MapSizeX` times `MapSizeY` entries in
            // `sStageAbsVal`, for example 3 × 5 = 15.
            int iMapSizeY = DistanceItam.sScanMapSet.MapSizeY;

            //=== Blank Test및 보정 계수 Calc에 필요한 Data 계산 ===//
            double dTargetWL = (double)targetWL.Value;

            // Keeps a copy of the wavelength axis with the set, so modify mode can interpolate
            // without the scan form's axis.
            PseudoItem.m_PseudoAData.WLTable = new double[MDIMainFrm.m_SROESData[0].pDataProcessing.RpixelNum];
            MDIMainFrm.m_SROESData[0].pDataProcessing.plotXArray.CopyTo(PseudoItem.m_PseudoAData.WLTable, 0);

            //Interpolate Position과 gain offset 계산
            for (int i = 1; i < MDIMainFrm.m_SROESData[0].pDataProcessing.RpixelNum; i++)
            {
                // The search finds the first sample at or above the target. Example: samples 699.6
                // and 700.2 with a target of 700 give `IntpXindex` at 699.6 and `CoeffY` = 0.4/0.6
                // ≈ 0.667. A target beyond the last sample never matches, and `m_xyCursorPos`
                // keeps its previous values.
                if (dTargetWL <= MDIMainFrm.m_SROESData[0].pDataProcessing.plotXArray[i])
                {
                    m_xyCursorPos.IntpXindex = i - 1;
                    m_xyCursorPos.CoeffY = ((dTargetWL - MDIMainFrm.m_SROESData[0].pDataProcessing.plotXArray[i - 1]) / (MDIMainFrm.m_SROESData[0].pDataProcessing.plotXArray[i] - MDIMainFrm.m_SROESData[0].pDataProcessing.plotXArray[i - 1]));
                    break;
                }
            }

            // Holds the `DistY` of the included positions whose X is 0, in list order, for the
            // radial axis of the graph.
            double[] xData = new double[iMapSizeY];
            double[] yData = new double[PseudoItem.m_PseudoAData.Count];
            double[,] zData = new double[PseudoItem.m_PseudoAData.Count, iMapSizeY];

            for (int i = 0; i < PseudoItem.m_PseudoAData.Count; i++)
            {
                yData[i] = PseudoItem.m_PseudoAData.FlowData[i].FlowRate;
            }

            //Shot Line Sweep Array만들기
            int xDataCount = 0;
            for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
            {
                if (DistanceItam.sStageAbsVal[i].X == 0 && DistanceItam.sStageAbsVal[i].inclusion)
                {
                    xData[xDataCount] = DistanceItam.sStageAbsVal[i].DistY;
                    xDataCount++;
                }
            }

            for (int iFR = 0; iFR < PseudoItem.m_PseudoAData.Count; iFR++)
            {
                // Allocated for every position; excluded positions keep 0.
                PseudoItem.m_PseudoAData.FlowData[iFR].EEDF = new double[iMapSizeX * iMapSizeY];

                for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
                {
                    int y = DistanceItam.sStageAbsVal[i].Y;
                    int r = PseudoItem.m_PseudoAData.FlowData[iFR].FlowRate;

                    // Linear interpolation at the target wavelength, divided by the flow rate.
                    // Example: a pixel value of 10.0, a next value of 16.0 and a `CoeffY` of 0.5
                    // give 13.0; at 4 sccm that is 3.25.
                    if (DistanceItam.sStageAbsVal[i].inclusion)
                    {
                        //Interpolation(Subtraction)Value < waveLength / FlowRate(Inverse Number of Concentration) = EEDF >
                        PseudoItem.m_PseudoAData.FlowData[iFR].EEDF[i] = PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex] +
                                                                          (PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex + 1] - PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex]) * m_xyCursorPos.CoeffY;

                        // Rates set through `SetFlowrate` are at least 3, its minimum.
                        PseudoItem.m_PseudoAData.FlowData[iFR].EEDF[i] /= PseudoItem.m_PseudoAData.FlowData[iFR].FlowRate;
                    }
                }
            }

            // One factor per position; excluded positions keep 0.
            PseudoItem.m_PseudoAData.CorectionFactor = new double[iMapSizeX * iMapSizeY];
            //Polyfit Calculation
            for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
            {
                // Takes one EEDF value per flow rate at this position, paired with the rates in
                // `yData`.
                double[] FittingYArray = new double[PseudoItem.m_PseudoAData.Count];

                if (DistanceItam.sStageAbsVal[i].inclusion)
                {
                    for (int j = 0; j < PseudoItem.m_PseudoAData.Count; j++)
                    {
                        FittingYArray[j] = PseudoItem.m_PseudoAData.FlowData[j].EEDF[i];
                    }

                    // A fit of order n has n + 1 coefficients. `extraOrder` ranges from 1 to 5 and
                    // shows one decimal, and the int cast truncates, so 2.5 becomes order 2.
                    double[] CoeffArray = new double[(int)extraOrder.Value + 1];
                    DeviceInit.m_KSPLibUSB.PolyFit(yData, FittingYArray, (short)PseudoItem.m_PseudoAData.Count, CoeffArray, (short)extraOrder.Value);
                    double fOut;
                    // Evaluates the fitted polynomial at flow rate 0; this extrapolated value
                    // becomes the position's correction factor.
                    DeviceInit.m_KSPLibUSB.PolyCalc(CoeffArray, (short)extraOrder.Value, 0, out fOut);
                    PseudoItem.m_PseudoAData.CorectionFactor[i] = fOut;

                }
            }

            // Draws the column of positions at X = 0, the same column used to build `xData`.
            CorectionFactor3DGraph(xData, 0);
            // Allows Finish only after a calculation has run.
            CorrectionFactor.AllowFinish = true;
        }

        /// <summary>
        /// Runs the same steps as `CreateCalcCoeff`, but uses the stored `WLTable` and sizes its
        /// arrays by `FlowData.Length`. The raw spectra must already be in `FlowData`, either
        /// stored with the set or collected again.
        /// </summary>
        private void ModifyCalcCoeff()
        {
            //=== Scan Map 가로,세로 사이즈보 ===//
            int iMapSizeX = DistanceItam.sScanMapSet.MapSizeX;
            int iMapSizeY = DistanceItam.sScanMapSet.MapSizeY;

            //=== Blank Test및 보정 계수 Calc에 필요한 Data 계산 ===//
            double dTargetWL = (double)targetWL.Value;
            
            //Interpolate Position과 gain offset 계산
            for (int i = 1; i < PseudoItem.m_PseudoAData.WLTable.Length; i++)
            {
                // Uses the same search as create mode, over the stored table: the first sample at
                // or above the target.
                if (dTargetWL <= PseudoItem.m_PseudoAData.WLTable[i])
                {
                    m_xyCursorPos.IntpXindex = i - 1;
                    m_xyCursorPos.CoeffY = ((dTargetWL - PseudoItem.m_PseudoAData.WLTable[i - 1]) / (PseudoItem.m_PseudoAData.WLTable[i] - PseudoItem.m_PseudoAData.WLTable[i - 1]));
                    break;
                }
            }
            
            double[] xData = new double[iMapSizeY];
            double[] yData = new double[PseudoItem.m_PseudoAData.FlowData.Length];
            double[,] zData = new double[PseudoItem.m_PseudoAData.FlowData.Length, iMapSizeY];

            for (int i = 0; i < PseudoItem.m_PseudoAData.FlowData.Length; i++)
            {
                yData[i] = PseudoItem.m_PseudoAData.FlowData[i].FlowRate;
            }

            //Shot Line Sweep Array만들기
            int xDataCount = 0;
            for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
            {
                if (DistanceItam.sStageAbsVal[i].X == 0 && DistanceItam.sStageAbsVal[i].inclusion)
                {
                    xData[xDataCount] = DistanceItam.sStageAbsVal[i].DistY;
                    xDataCount++;
                }
            }

            for (int iFR = 0; iFR < PseudoItem.m_PseudoAData.FlowData.Length; iFR++)
            {
                // Rebuilt on every calculation, so a new target wavelength replaces the earlier
                // values.
                PseudoItem.m_PseudoAData.FlowData[iFR].EEDF = new double[iMapSizeX * iMapSizeY];

                for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
                {
                    int y = DistanceItam.sStageAbsVal[i].Y;
                    int r = PseudoItem.m_PseudoAData.FlowData[iFR].FlowRate;

                    if (DistanceItam.sStageAbsVal[i].inclusion)
                    {
                        //Interpolation(Subtraction)Value < waveLength / FlowRate(Inverse Number of Concentration) = EEDF >
                        PseudoItem.m_PseudoAData.FlowData[iFR].EEDF[i] = PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex] +
                                                                          (PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex + 1] - PseudoItem.m_PseudoAData.FlowData[iFR].FlowRawData[i][m_xyCursorPos.IntpXindex]) * m_xyCursorPos.CoeffY;

                        PseudoItem.m_PseudoAData.FlowData[iFR].EEDF[i] /= PseudoItem.m_PseudoAData.FlowData[iFR].FlowRate;
                    }
                }
            }

            PseudoItem.m_PseudoAData.CorectionFactor = new double[iMapSizeX * iMapSizeY];
            //Polyfit Calculation
            for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
            {
                double[] FittingYArray = new double[PseudoItem.m_PseudoAData.FlowData.Length];

                if (DistanceItam.sStageAbsVal[i].inclusion)
                {
                    for (int j = 0; j < PseudoItem.m_PseudoAData.FlowData.Length; j++)
                    {
                        FittingYArray[j] = PseudoItem.m_PseudoAData.FlowData[j].EEDF[i];
                    }

                    double[] CoeffArray = new double[(int)extraOrder.Value + 1];
                    // The fit again uses the flow rates as x and the EEDF values as y, then
                    // evaluates at flow rate 0.
                    DeviceInit.m_KSPLibUSB.PolyFit(yData, FittingYArray, (short)PseudoItem.m_PseudoAData.Count, CoeffArray, (short)extraOrder.Value);
                    double fOut;
                    DeviceInit.m_KSPLibUSB.PolyCalc(CoeffArray, (short)extraOrder.Value, 0, out fOut);
                    PseudoItem.m_PseudoAData.CorectionFactor[i] = fOut;

                }
            }

            CorectionFactor3DGraph(xData, 0);
            CorrectionFactor.AllowFinish = true;
        }

        /// <summary>
        /// Builds a grid for the positions in column `Xposition`. Row k is the k-th included
        /// position, column 0 is its correction factor and column j + 1 is its EEDF at flow rate j.
        /// The Y axis is 0 followed by the flow rates, so rates 4, 8 and 12 give {0, 4, 8, 12}.
        /// Three plots are recreated each time.
        /// </summary>
        public void CorectionFactor3DGraph(double[] xData, int Xposition)
        {
            int iMapSizeX = DistanceItam.sScanMapSet.MapSizeX;
            int iMapSizeY = DistanceItam.sScanMapSet.MapSizeY;
            int xDataCount = 0;
            int graphDataY = 0;

            //=== Line단위 Data 만들기 ===//
            for (int i = 0; i < iMapSizeX * iMapSizeY; i++)
            {//0번의 경우 무조건 Model에 개수만큼 개수 만큼, else의 경우 FlowRate1의 개수 만큼 
               
                    if (DistanceItam.sStageAbsVal[i].X == Xposition &&
                        DistanceItam.sStageAbsVal[i].inclusion)
                        xDataCount++;
            }

            xDataCount *= PseudoItem.m_PseudoAData.Count;

            double[] yData = new double[PseudoItem.m_PseudoAData.Count + 1];
            double[,] zData = new double[iMapSizeY + 1, PseudoItem.m_PseudoAData.Count + 1];
            
            for(int i = 0; i < PseudoItem.m_PseudoAData.Count+1; i++)
            {
                if (i == 0)
                    yData[i] = 0;
                else
                    yData[i] = PseudoItem.m_PseudoAData.FlowData[i -1].FlowRate;

            }

            // Clears the old plots so that `Item(1)` to `Item(3)`, which are 1-based, refer to the
            // three added below.
            CorFactorGraph3D.Plots.RemoveAll();

            CorFactorGraph3D.Plots.Add();
            //=== 3D Graph Properties ===//
            CorFactorGraph3D.Plots.Item(1).Style = CW3DGraphLib.CWPlot3DStyles.cwPlotXYZPoints;
            // The point plot is coloured by Z value.
            CorFactorGraph3D.Plots.Item(1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMapZGradient;
            CorFactorGraph3D.Plots.Item(1).ZAxis.Caption = "Correction factor(sccm-1)";
            CorFactorGraph3D.Plots.Item(1).XAxis.Caption = "Radial displacement(mm)";
            CorFactorGraph3D.Plots.Item(1).YAxis.Caption = "Flow rate(sccm)";
            CorFactorGraph3D.Plots.Item(1).YAxis.CaptionFont.Bold = true;
            CorFactorGraph3D.Plots.Item(1).XAxis.CaptionFont.Bold = true;
            CorFactorGraph3D.Plots.Item(1).ZAxis.CaptionFont.Bold = true;
            // Both horizontal axes are drawn reversed on each plot.
            CorFactorGraph3D.Plots.Item(1).XAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(1).YAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(1).PointSize = 5;
            CorFactorGraph3D.Plots.Item(1).PointStyle = CW3DGraphLib.CW3DPointStyles.cwPointSphere;

            CorFactorGraph3D.Plots.Add();
            //=== 3D Graph Properties ===//
            CorFactorGraph3D.Plots.Item(2).Style = CW3DGraphLib.CWPlot3DStyles.cwPlotSurface;
            CorFactorGraph3D.Plots.Item(2).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMapNone;
            CorFactorGraph3D.Plots.Item(2).XAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(2).YAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(2).PointSize = 5;

            CorFactorGraph3D.Plots.Add();
            //=== 3D Graph Properties ===//
            CorFactorGraph3D.Plots.Item(3).Style = CW3DGraphLib.CWPlot3DStyles.cwPlotSurface;
            CorFactorGraph3D.Plots.Item(3).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMapNone;
            CorFactorGraph3D.Plots.Item(3).XAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(3).YAxis.Inverted = true;
            CorFactorGraph3D.Plots.Item(3).PointSize = 7;
            CorFactorGraph3D.Plots.Item(3).LineWidth = 3;

            for (int i = 0; i < PseudoItem.m_PseudoAData.Count; i++)
            {
                
                    graphDataY = 0;
                    for (int j = 0; j < iMapSizeX * iMapSizeY; j++)
                    {
                        if (DistanceItam.sStageAbsVal[j].X == Xposition &&
                            DistanceItam.sStageAbsVal[j].inclusion)
                        {
                            // The correction-factor column is written only on the first pass over
                            // the flow rates; later passes fill only their EEDF column.
                            if (i == 0)
                            {
                                zData[graphDataY, 0] = PseudoItem.m_PseudoAData.CorectionFactor[j];
                            }
                            zData[graphDataY, i + 1] = PseudoItem.m_PseudoAData.FlowData[i].EEDF[j];
                            // Counts matching positions in list order, so the rows follow the same
                            // order as `xData`.
                            graphDataY++;
                        }
                    }
            }

            CorFactorGraph3D.Plots.Item(1).Plot3DSurface(xData, yData, zData);
            CorFactorGraph3D.Plots.Item(2).Plot3DSurface(xData, yData, zData);
            // The third plot gets a one-element Y array whose only value is 0.
            CorFactorGraph3D.Plots.Item(3).Plot3DSurface(xData, new double[1], zData);
            CorFactorGraph3D.Plots.Item(1).Visible = true;
            CorFactorGraph3D.Plots.Item(2).Visible = true;
            CorFactorGraph3D.Plots.Item(3).Visible = true;
        }
    }
}
