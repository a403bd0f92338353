/*
 * Imports time-series 2D scan measurements from CSV files and shows each distinct scan map in its
 * own child window, with a 3D surface of a chosen parameter and one scatter trace per map point
 * over time. The Import button runs four steps in a fixed order. First it records the file paths.
 * Then it parses every file and groups files whose map size and stage coordinates agree. Next it
 * builds the tree of groups and files, and last it creates one SPEA2DForm per group. The arrays
 * s_SpatialDataSet, s_SpatialGroup and m_SPEA2DForm are shared by all later handlers and are
 * indexed by group, while SelectedForm picks the group that the option panel's parameter, style
 * and scale controls act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.IO;
using NationalInstruments.UI;
using System.Drawing.Imaging;
using ValteVio.popup;


namespace ValteVio.popup
{
    public partial class SPEA2DView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One child form per group; the array index equals the group index and the position of the
        /// group's node under the tree root.
        /// </summary>
        private SPEA2DForm[] m_SPEA2DForm;

        /// <summary>
        /// Groups in creation order; each group's Index equals its position in this list, which
        /// CreateDataTree and Create3dGraphForm rely on when they index nodes and forms.
        /// </summary>
        public List<SpatialGroup> s_SpatialGroup;
        /// <summary>
        /// One entry per imported file; load2DSPEAData sorts it by MeasureTime once grouping is
        /// done.
        /// </summary>
        public SpatialDataSet[] s_SpatialDataSet;


        /// <summary>
        /// Group index that the option panel acts on, used directly as the index into m_SPEA2DForm
        /// and compared with GroupIndex.
        /// </summary>
        public int SelectedForm = 0;
        /// <summary>
        /// Number of files picked in the last import; the loops over s_SpatialDataSet use it as
        /// their bound.
        /// </summary>
        public int SelectedFileCnt = 0;

        /// <summary>
        /// SPEAData is the designer's root node, taken in the constructor; group nodes are its
        /// direct children.
        /// </summary>
        Node SPEAData, NodeTree;

        public struct SpatialDataSet
        {
            /// <summary>
            /// Index into s_SpatialGroup, into m_SPEA2DForm and into the root's child nodes.
            /// </summary>
            public int GroupIndex;

            public string SPEADatafiles;
            /// <summary>
            /// Parsed from the "Measurement Time" row; it orders the files and sets the time axis
            /// of the scatter plots.
            /// </summary>
            public DateTime MeasureTime;

            public MDIMainFrm.DistanceItemList ImportDistanceList;
            /// <summary>
            /// One array per data row in file order; element [row][k] holds parameter k, named by
            /// ParameterName[k].
            /// </summary>
            public List<double[]> ParameterList;
            /// <summary>
            /// Header column names after the first two columns, which hold stage X and Y in every
            /// data row.
            /// </summary>
            public string[] ParameterName;
            /// <summary>
            /// Spectral values for each data row, read from the part of the row after the empty
            /// column.
            /// </summary>
            public List<double[]> IntensityArray;
        }

        public struct SpatialGroup
        {
            public int Index;
            /// <summary>
            /// Map size packed as MapSizeX * 100 + MapSizeY, so 5 x 3 becomes 503; it is unpacked
            /// with / 100 and the remainder, which gives back the pair only while MapSizeY is below
            /// 100.
            /// </summary>
            public int MapSize;
            /// <summary>
            /// Wavelengths from the header of the file that created the group.
            /// </summary>
            public double[] WaveLength;
            /// <summary>
            /// Stage coordinates of each row in the file that created the group; index p is the
            /// same map point as scatter plot p.
            /// </summary>
            public double[] ArrayX;
            public double[] ArrayY;
        }


        public SPEA2DView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the document view matches the designer's checked
            // "Use TabbedMDI" item.
            InitTabbedMDI();
            // The root "2D SPEA Data" node from the designer; every import rebuilds the nodes
            // below it.
            SPEAData = SPEA2DTree.Nodes[0];
        }

        private void bSelData_Click(object sender, EventArgs e)
        {
            var openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Save Spectra Data";

            openFileDialog1.Filter = "Excel Files(*.csv)|*.csv";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The count sizes the dataset array and bounds every later loop over files.
                SelectedFileCnt = openFileDialog1.FileNames.Length;

                // Old child windows are disposed first because every import rebuilds m_SPEA2DForm
                // and the group indices from scratch.
                foreach (Form childForm in MdiChildren)
                {
                    childForm.Dispose();
                }

                // The steps run in order, and each one reads state left by the one before. A
                // failed step shows a message and returns, so later steps never run on half-built
                // data.
                try
                {
                    CreateDataStruc(openFileDialog1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Create DataStruct Error" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    load2DSPEAData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Load File Error" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // The tree must exist before Create3dGraphForm, which sizes the form array
                    // from the root's node count.
                    CreateDataTree(openFileDialog1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Create DataStruct Error" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    Create3dGraphForm();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Create 3D Graph Error" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Allocates a fresh dataset array and fills in only the file name, used as the tree label,
        /// and the full path, which load2DSPEAData opens. All parsed fields keep their defaults
        /// until loading.
        /// </summary>
        public void CreateDataStruc(OpenFileDialog mFile)
        {
            if (SelectedFileCnt > 0)
            {
                s_SpatialDataSet = new SpatialDataSet[SelectedFileCnt];

                for (int i = 0; i < SelectedFileCnt; i++)
                {

                    FileInfo FileInfo = new FileInfo(mFile.FileNames[i]);
                    s_SpatialDataSet[i].ImportDistanceList.Name = FileInfo.Name;

                    s_SpatialDataSet[i].SPEADatafiles = FileInfo.FullName;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree with one node per group and then puts each file under the node at its
        /// GroupIndex. That lookup works because group nodes are added in Index order, and files
        /// appear in measurement-time order because the array is already sorted.
        /// </summary>
        public void CreateDataTree(OpenFileDialog mFile)
        {
            SPEAData.Nodes.Clear();

            NodeTree = new Node();

            foreach (var item in s_SpatialGroup)
            {
                int MapX;
                int MapY;

                // Unpacks the packed size: 503 gives MapX 5 and MapY 3, shown as "Map size : 5 x
                // 3".
                MapX = item.MapSize / 100;
                MapY = item.MapSize - (MapX * 100);

                Node itemNode = new Node("Map size : " + MapX.ToString() + " x " + MapY.ToString());
                itemNode.ImageIndex = 0;
                SPEAData.Nodes.Add(itemNode);
            }

            if (SelectedFileCnt > 0)
            {
                for (int i = 0; i < SelectedFileCnt; i++)
                {
                    Node temp = new Node(s_SpatialDataSet[i].ImportDistanceList.Name);
                    temp.ImageIndex = 1;

                    int GroupInx = s_SpatialDataSet[i].GroupIndex;

                    SPEAData.Nodes[GroupInx].Nodes.Add(temp);
                }
            }
            SPEA2DTree.ExpandAll();
        }

        /// <summary>
        /// Parses each file line by line with a small state machine, then assigns the file to a
        /// matching group or starts a new one. The header area sets the time and map size, the
        /// column header sets names and wavelengths, and every later line is one data row.
        /// </summary>
        public void load2DSPEAData()
        {
            // A new list each time, so group indices restart at 0 on every import.
            s_SpatialGroup = new List<SpatialGroup>();
            s_SpatialGroup.Clear();

            for (int fi = 0; fi < SelectedFileCnt; fi++)
            {

                string strRead = "";
                bool bFind = false;
                bool bParam = false;
                int lineCnt = 0;
                int MapSizeLine = 0;
                int ParamStartLine = 0;
                int nColCnt = 0;
                int dataCount = 0;
                double[] arrWaveLength = null;

                s_SpatialDataSet[fi].ParameterList = new List<double[]>();
                s_SpatialDataSet[fi].IntensityArray = new List<double[]>();

                List<SPEAProperties.StageAbsVal> _AbsVal = new List<SPEAProperties.StageAbsVal>();

                using (StreamReader sr = new StreamReader(s_SpatialDataSet[fi].SPEADatafiles))
                while (!sr.EndOfStream)
                {
                    strRead = sr.ReadLine();
                    //DateTime 텍셋 찾기

                    if (!bFind && !bParam)
                    {
                        // Checked on every line until the Map Size row is found.
                        bool bTime = strRead.Contains("Measurement Time");
                        if (bTime == true)
                        {
                            string[] str = strRead.Split(',');
                            // The second comma field must match the exact pattern, including the
                            // three spaces between date and time, or ParseExact throws and the
                            // import stops with a load error.
                            s_SpatialDataSet[fi].MeasureTime = DateTime.ParseExact(str[1].ToString(), "yyyy'/'MM'/'dd   HH':'mm':'ss.FFF", null);
                        }
                    }
                    //Map size 찾기
                    if (!bFind && !bParam)
                    {
                        bFind = strRead.Contains("Map Size");
                        if (bFind == true)
                        {
                            string[] str = strRead.Split(',');
                            // Fields 1 and 2 of the Map Size row are the X and Y point counts;
                            // Count is their product.
                            s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeX = int.Parse(str[1].ToString());
                            s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeY = int.Parse(str[2].ToString());
                            s_SpatialDataSet[fi].ImportDistanceList.Count = s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeX * s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeY;
                        }
                        // Runs on every line up to and including the Map Size row, so the column
                        // header is taken two lines below it and the line in between is ignored.
                        MapSizeLine = lineCnt + 2;
                    }
                    if (bFind && lineCnt == MapSizeLine)
                    {
                        // Parameters and spectrum are split at the first empty column. For
                        // example, "X,Y,P1,P2,,400,500" becomes "X,Y,P1,P2" and "400,500", which
                        // gives nColCnt 4, names P1 and P2, and wavelengths 400 and 500.
                        string[] str = strRead.Replace(",,", "\t").Split('\t');
                        nColCnt = str[0].Split(',').Length;
                        s_SpatialDataSet[fi].ParameterName = new string[(nColCnt - 2)];
                        string[] strArrWave = str[1].Split(',');
                        arrWaveLength = Array.ConvertAll<string, double>(strArrWave, double.Parse);

                        for (int k = 0; k < nColCnt - 2; k++)
                        {
                            s_SpatialDataSet[fi].ParameterName[k] = str[0].Split(',')[k + 2];
                        }
                        // From here on, every line after the header is parsed as a data row.
                        bParam = true;
                        ParamStartLine = lineCnt;
                    }

                    // Each data row must have the same layout as the header. An empty or
                    // non-numeric field makes double.Parse throw, and the caller reports that as a
                    // load error.
                    if (bParam && lineCnt > ParamStartLine)
                    {
                        string[] str = strRead.Replace(",,", "\t").Split('\t');

                        double[] _dataArray = new double[nColCnt - 2];

                        for (int i = 0; i < nColCnt - 2; i++)
                        {
                            // Parameter values start at column 2, after the two stage coordinates.
                            _dataArray[i] = double.Parse(str[0].Split(',')[i + 2]);
                        }


                        string[] strArrWave = str[1].Split(',');

                        double[] intensity = Array.ConvertAll<string, double>(strArrWave, double.Parse);

                        SPEAProperties.StageAbsVal sSpeaAbsVal = new SPEAProperties.StageAbsVal();
                        // Columns 0 and 1 are the stage X and Y of this point.
                        sSpeaAbsVal.DistX = double.Parse(str[0].Split(',')[0]);
                        sSpeaAbsVal.DistY = double.Parse(str[0].Split(',')[1]);

                        _AbsVal.Add(sSpeaAbsVal);

                        s_SpatialDataSet[fi].ParameterList.Add(_dataArray);
                        s_SpatialDataSet[fi].IntensityArray.Add(intensity);

                        dataCount++;
                    }
                    lineCnt++;
                }
                // The stage coordinates are kept per file and later give the mesh coordinates in
                // Plot3DGraph.
                s_SpatialDataSet[fi].ImportDistanceList.sStageAbsVal = _AbsVal.ToArray();

                // A file joins an existing group only if the packed map size is equal and every
                // one of its rows has an X found in the group's ArrayX and a Y found in its
                // ArrayY. Any miss sets bMatch back to true and stops the check.
                bool bMatch = true;
                foreach (var item in s_SpatialGroup)
                {
                    // For example, a 10 x 1 map gives 1001.
                    int MapSize = s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeX * 100 + s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeY;
                    if (MapSize == item.MapSize)
                    {
                        for (int i = 0; i < _AbsVal.Count; i++)
                        {
                            // X and Y are looked up separately, each in its own array, not as a
                            // pair.
                            if (item.ArrayX.Contains(_AbsVal[i].DistX) && item.ArrayY.Contains(_AbsVal[i].DistY))
                            {
                                bMatch = false;
                            }
                            else { bMatch = true; break; }
                        }
                        // This is set even when a point misses, but a new group made below
                        // overwrites it.
                        s_SpatialDataSet[fi].GroupIndex = item.Index;
                        if (!bMatch) break;
                    }
                }
                // Runs when no group accepted the file, so the first file always creates group 0.
                if (bMatch)
                {
                    SpatialGroup s_Group = new SpatialGroup();
                    // The new group's Index is its list position, as CreateDataTree and
                    // m_SPEA2DForm require.
                    s_Group.Index = s_SpatialGroup.Count();
                    s_Group.MapSize = s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeX * 100 + s_SpatialDataSet[fi].ImportDistanceList.sScanMapSet.MapSizeY;
                    s_Group.ArrayX = new double[_AbsVal.Count];
                    s_Group.ArrayY = new double[_AbsVal.Count];
                    s_Group.WaveLength = arrWaveLength;

                    for (int i = 0; i < _AbsVal.Count; i++)
                    {
                        s_Group.ArrayX[i] = _AbsVal[i].DistX;
                        s_Group.ArrayY[i] = _AbsVal[i].DistY;
                    }
                    s_SpatialDataSet[fi].GroupIndex = s_Group.Index;
                    s_SpatialGroup.Add(s_Group);
                }
            }
            // Sorting happens after grouping, so GroupIndex travels with each entry and only the
            // order changes. Later FindIndex calls therefore return the earliest file of a group.
            Array.Sort(s_SpatialDataSet, delegate (SpatialDataSet x, SpatialDataSet y) { return x.MeasureTime.CompareTo(y.MeasureTime); });
        }

        /// <summary>
        /// Builds one MDI child per group. Each gets one scatter trace per map point over time,
        /// showing parameter 0 at first, and then a 3D surface through Plot3DGraph.
        /// </summary>
        void Create3dGraphForm()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SPEA2DView));
            Random rand = new Random();

            // The node count equals the group count because CreateDataTree adds one root child per
            // group.
            m_SPEA2DForm = new SPEA2DForm[SPEAData.Nodes.Count];
            for (int i = 0; i < SPEAData.Nodes.Count; i++)
            {
                m_SPEA2DForm[i] = new SPEA2DForm(i);
                m_SPEA2DForm[i].m_parentForm = this;
                m_SPEA2DForm[i].Text = SPEAData.Nodes[i].Text;
                m_SPEA2DForm[i].ShowInTaskbar = false;
                m_SPEA2DForm[i].MdiParent = this;

                int mapSizeX;
                int mapSizeY;

                mapSizeX = s_SpatialGroup[i].MapSize / 100;
                mapSizeY = s_SpatialGroup[i].MapSize - (mapSizeX * 100);

                // One trace per map point. The legend reads ArrayX[p] and ArrayY[p], so the
                // group's first file needs at least mapSizeX * mapSizeY rows.
                m_SPEA2DForm[i].SpatialPlot = new ScatterPlot[mapSizeX * mapSizeY];
                for (int p = 0; p < mapSizeX * mapSizeY; p++)
                {
                    m_SPEA2DForm[i].SpatialPlot[p] = new ScatterPlot();
                    m_SPEA2DForm[i].SpatialPlot[p].PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
                    m_SPEA2DForm[i].SpatialPlot[p].PointSize = new System.Drawing.Size(7, 7);
                    // Each trace gets a random colour; Random.Next excludes the upper bound, so
                    // each channel falls in 0 to 254.
                    m_SPEA2DForm[i].SpatialPlot[p].LineColor = m_SPEA2DForm[i].SpatialPlot[p].PointColor = System.Drawing.Color.FromArgb(255, rand.Next(0, 255), rand.Next(0, 255), rand.Next(0, 255));

                    string legendText = s_SpatialGroup[i].ArrayX[p].ToString() + "x" + s_SpatialGroup[i].ArrayY[p].ToString();

                    //Graph Legend
                    m_SPEA2DForm[i].CreateLegend(legendText, legendText, m_SPEA2DForm[i].SpatialPlot[p].LineColor, true, false);
                }
                m_SPEA2DForm[i].SpatialGraph.Plots.AddRange(m_SPEA2DForm[i].SpatialPlot);

                //2D Scatter  설정
                bool first = false;
                double firstTime = 0;

                // Files are already in time order, so the first file of the group sets time zero.
                for (int y = 0; y < SelectedFileCnt; y++)
                {
                    if (s_SpatialDataSet[y].GroupIndex == i)
                    {
                        if (!first)
                        {
                            firstTime = s_SpatialDataSet[y].MeasureTime.Ticks;
                            first = true;
                        }
                        if (first)
                        {
                            for (int p = 0; p < mapSizeX * mapSizeY; p++)
                            {
                                // DateTime ticks are 100 ns units, so dividing by 10,000,000 gives
                                // seconds. A file taken 90 s after the first has 900,000,000 ticks
                                // of difference, which gives 90.
                                double time = ((s_SpatialDataSet[y].MeasureTime.Ticks - firstTime) / 10000000);
                                // Point p of each file is row p of that file, so all files of a
                                // group must list points in the same order.
                                m_SPEA2DForm[i].SpatialPlot[p].PlotXYAppend(time, s_SpatialDataSet[y].ParameterList[p][0]);
                            }
                        }
                    }
                }

                m_SPEA2DForm[i].Show();
                // Plot3DGraph adds the surfaces and fills the form's m_PlotScale, which SetScale
                // needs later.
                Plot3DGraph(i);
            }
        }

        /// <summary>
        /// Rebuilds the scatter traces of one group for another parameter, clearing the old points
        /// first so nothing is drawn twice.
        /// </summary>
        void PlotSpatialGraph(int SelGroupIndex, int Paramindex)
        {
            int mapSizeX;
            int mapSizeY;

            mapSizeX = s_SpatialGroup[SelGroupIndex].MapSize / 100;
            mapSizeY = s_SpatialGroup[SelGroupIndex].MapSize - (mapSizeX * 100);

            bool first = false;
            double firstTime = 0;
            for (int p = 0; p < mapSizeX * mapSizeY; p++)
            {
                m_SPEA2DForm[SelGroupIndex].SpatialPlot[p].ClearData();
            }
            for (int y = 0; y < SelectedFileCnt; y++)
            {
                if (s_SpatialDataSet[y].GroupIndex == SelGroupIndex)
                {
                    if (!first)
                    {
                        firstTime = s_SpatialDataSet[y].MeasureTime.Ticks;
                        first = true;
                    }
                    if (first)
                    {
                        for (int p = 0; p < mapSizeX * mapSizeY; p++)
                        {
                            double time = ((s_SpatialDataSet[y].MeasureTime.Ticks - firstTime) / 10000000);
                            m_SPEA2DForm[SelGroupIndex].SpatialPlot[p].PlotXYAppend(time, s_SpatialDataSet[y].ParameterList[p][Paramindex]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one hidden 3D surface per parameter from the group's earliest file and stores a
        /// padded Z range for each. Then it shows parameter 0 and syncs the colour scale.
        /// </summary>
        void Plot3DGraph(int index)
        {
            // The earliest file of the group, after sorting, is the mesh source for the group.
            int fileIndex = Array.FindIndex(s_SpatialDataSet, d => d.GroupIndex == index);
            int MapSizeX = s_SpatialDataSet[fileIndex].ImportDistanceList.sScanMapSet.MapSizeX;
            int MapSizeY = s_SpatialDataSet[fileIndex].ImportDistanceList.sScanMapSet.MapSizeY;
            int dataCount = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal.Length;

            double[] arrX, arrY, arrZ;
            // A map that is one point wide cannot form a surface. Its points are therefore copied
            // three times at Y = -1, 0 and 1; with 5 rows this gives 15 mesh points, indices 0-4
            // at -1, 5-9 at 0 and 10-14 at 1.
            if (MapSizeX != 1)
            {
                arrX = new double[dataCount];
                arrY = new double[dataCount];

                arrZ = new double[dataCount];

            }
            else
            {
                arrX = new double[dataCount * 3];
                arrY = new double[dataCount * 3];

                arrZ = new double[dataCount * 3];
            }

            int pramcount = s_SpatialDataSet[fileIndex].ParameterName.Length;

            for (int i = 0; i < dataCount; i++)
            {
                if (MapSizeX != 1)
                {
                    // The graph's X axis gets the stage Y and its Y axis the stage X.
                    arrX[i] = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal[i].DistY;
                    arrY[i] = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal[i].DistX;
                }
                else
                {
                    arrX[i] = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal[i].DistY;
                    // The copies are offset by dataCount, the number of rows read.
                    arrX[i + dataCount] = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal[i].DistY;
                    arrX[i + dataCount * 2] = s_SpatialDataSet[fileIndex].ImportDistanceList.sStageAbsVal[i].DistY;

                    arrY[i] = -1;
                    arrY[i + dataCount] = 0;
                    arrY[i + dataCount * 2] = 1;
                }
            }
            // Old plots are removed so that graph item i + 1, which is 1-based, is always
            // parameter i.
            m_SPEA2DForm[index].axCWGraph3D1.Plots.RemoveAll();

            for (int i = 0; i < pramcount; i++)
            {
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Add();
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(i + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwSurfaceLine;
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(i + 1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwColorSpectrum;
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(i + 1).FillStyle = CW3DGraphLib.CWFillStyles.cwSmooth;

                double[] tempArray;
                for (int j = 0; j < dataCount; j++)
                {
                    if (MapSizeX != 1)
                    {
                        // arrZ is reused for every parameter and fully overwritten each pass.
                        arrZ[j] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                    }
                    else
                    {
                        arrZ[j] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                        arrZ[j + dataCount] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                        arrZ[j + dataCount * 2] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                    }
                }
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(i + 1).Plot3DMesh(arrX, arrY, arrZ);
                // All surfaces start hidden; only the selected parameter is shown.
                m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(i + 1).Visible = false;

                if (MapSizeX != 1)
                    tempArray = new double[dataCount];
                else
                    tempArray = new double[dataCount * 3];

                for (int j = 0; j < dataCount; j++)
                {
                    if (MapSizeX != 1)
                    {
                        tempArray[j] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                    }
                    else
                    {
                        tempArray[j] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                        tempArray[j + dataCount] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                        tempArray[j + dataCount * 2] = s_SpatialDataSet[fileIndex].ParameterList[j][i];
                    }
                }

                // Adds 5% of the span on each side. Values from 10 to 30 give an offset of 1 and a
                // scale of 9 to 31, and a flat parameter gives an equal min and max.
                double Offset = (tempArray.Max() - tempArray.Min()) * 0.05;

                SPEA2DForm.PlotScale plot = new SPEA2DForm.PlotScale();
                plot.SetMin = tempArray.Min() - Offset;
                plot.SetMax = tempArray.Max() + Offset;
                // Entry k of m_PlotScale belongs to parameter k; SetScale reads it as ItemNum - 1.
                m_SPEA2DForm[index].m_PlotScale.Add(plot);
            }

            m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(1).Visible = true;

            SetColorScale(index, 1);
        }

        /// <summary>
        /// Copies the surface plot's colour map into the form's colour scale so the legend matches
        /// the 3D plot, then applies the stored Z range.
        /// </summary>
        void SetColorScale(int index, int ItemNum)
        {
            m_SPEA2DForm[index].colorScale1.ColorMap.Clear();

            int[] colorMap = (int[])m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(ItemNum).ColorMapColors;
            double[] ValueMap = (double[])m_SPEA2DForm[index].axCWGraph3D1.Plots.Item(ItemNum).ColorMapValues;

            int MapCnt = colorMap.Length;
            System.Drawing.Color[] colorArray = new System.Drawing.Color[MapCnt];

            for (int i = 0; i < MapCnt; i++)
            {
                var intColorMap = colorMap[i];
                // The 3D graph returns OLE colour integers, which FromOle turns into .NET colours.
                colorArray[i] = System.Drawing.ColorTranslator.FromOle(intColorMap);
            }
            NationalInstruments.UI.IntensityColorMap imap = new IntensityColorMap(ValueMap, colorArray);

            m_SPEA2DForm[index].colorScale1.ColorMap.AddRange(imap);

            // The legend spans the lowest to the highest value in the plot's colour map.
            m_SPEA2DForm[index].colorScale1.Range = new Range(ValueMap.Min(), ValueMap.Max());

            SetScale(index, ItemNum);
        }

        /// <summary>
        /// Fixes the Z axis to the stored range for a 1-based plot number and shows that range in
        /// the option panel.
        /// </summary>
        void SetScale(int index, int ItemNum)
        {
            if (m_SPEA2DForm[index].m_PlotScale.Count > 0)
            {
                //Axes(3)가 Z축
                m_SPEA2DForm[index].axCWGraph3D1.Axes.Item(3).AutoScale = false;

                // NumericUpDown throws if a value lies outside its ±10,000,000 bounds, so a larger
                // parameter range would throw here.
                nScaleMin.Value = Convert.ToDecimal(m_SPEA2DForm[index].m_PlotScale[ItemNum - 1].SetMin);
                nScanMax.Value = Convert.ToDecimal(m_SPEA2DForm[index].m_PlotScale[ItemNum - 1].SetMax);
                // The axis takes the controls' values, so the axis and the boxes always agree.
                m_SPEA2DForm[index].axCWGraph3D1.Axes.Item(3).Minimum = nScaleMin.Value;
                m_SPEA2DForm[index].axCWGraph3D1.Axes.Item(3).Maximum = nScanMax.Value;
            }
        }


        private void SPEA2DTree_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the option panel for the group in SelectedForm: file name, parameter names and the
        /// given selections. The three indices are 0-based.
        /// </summary>
        public void getSelectedDataInfo(int SelParan, int SelPlotStyle, int SelColorStyle)
        {
            // The earliest file of the group, which is the same file Plot3DGraph drew.
            int fileIndex = Array.FindIndex(s_SpatialDataSet, d => d.GroupIndex == SelectedForm);
            lbDataName.Text = s_SpatialDataSet[fileIndex].ImportDistanceList.Name;

            cbSelParam.Properties.Items.Clear();
            foreach (var item in s_SpatialDataSet[fileIndex].ParameterName)
            {
                cbSelParam.Properties.Items.Add(item);
            }

            // Setting SelectedIndex raises the change handlers, which redraw and restyle the
            // selected form.
            cbSelParam.SelectedIndex = SelParan;
            cbPlotStyle.SelectedIndex = SelPlotStyle;
            cbColorMapStyle.SelectedIndex = SelColorStyle;

            // SetScale takes a 1-based plot number.
            SetScale(SelectedForm, SelParan + 1);
        }
        /// <summary>
        /// Switches the selected form to another parameter: it rebuilds the traces, shows only that
        /// surface and refreshes the colour legend and Z range.
        /// </summary>
        private void cbSelParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ItemNum = cbSelParam.SelectedIndex;
            m_SPEA2DForm[SelectedForm].selectedParam = ItemNum;

            int PlotCnt = m_SPEA2DForm[SelectedForm].axCWGraph3D1.Plots.Count;

            PlotSpatialGraph(SelectedForm, ItemNum);

            // Plot items are 1-based, so item i + 1 is parameter i.
            for (int i = 0; i < PlotCnt; i++)
            {
                m_SPEA2DForm[SelectedForm].axCWGraph3D1.Plots.Item(i + 1).Visible = false;
            }

            m_SPEA2DForm[SelectedForm].axCWGraph3D1.Plots.Item(ItemNum + 1).Visible = true;

            SetColorScale(SelectedForm, ItemNum + 1);
        }

        private void cbPlotStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Before any import m_SPEA2DForm is null; the empty catch absorbs that exception
                // as well as any thrown by the form's setter.
                m_SPEA2DForm[SelectedForm].PlotStyle = cbPlotStyle.SelectedIndex;
            }
            catch
            {

            }

        }

        private void cbColorMapStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception is absorbed here in the same way as in
                // cbPlotStyle_SelectedIndexChanged.
                m_SPEA2DForm[SelectedForm].ColorMapStyle = cbColorMapStyle.SelectedIndex;
            }
            catch
            {

            }
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            int PlotCnt = 0;

            // Nothing has been imported yet, so there is no graph to save.
            if (m_SPEA2DForm == null || m_SPEA2DForm[SelectedForm] == null) return;

            PlotCnt = m_SPEA2DForm[SelectedForm].axCWGraph3D1.Plots.Count;

            if (PlotCnt > 0)
            {
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "2D Scanning Image Save";
                saveFileDialog.InitialDirectory = MDIMainFrm.startupPath;
                saveFileDialog.Filter = "JPEG Files(*.jpg)|*.jpg|PNG files(*.png)|*.png|Bitmap files(*.bmp)|*.bmp";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The 3D graph is rendered at a fixed 1024 x 768, whatever the window size.
                    Bitmap tempImage = new Bitmap(m_SPEA2DForm[SelectedForm].axCWGraph3D1.ControlImageEx(1024, 768));

                    ImageFormat selFormat = null;

                    // FilterIndex is 1-based and follows the order of the filter string.
                    switch (saveFileDialog.FilterIndex)
                    {
                        case 1:
                            selFormat = ImageFormat.Jpeg;
                            break;
                        case 2:
                            selFormat = ImageFormat.Png;
                            break;
                        case 3:
                            selFormat = ImageFormat.Bmp;
                            break;
                    }

                    tempImage.Save(saveFileDialog.FileName, selFormat);

                    MessageBox.Show("Complete Save Image", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                MessageBox.Show("2D Image is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bUseTabbedMdi_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InitTabbedMDI();
        }

        /// <summary>
        /// Reads the pressed state of the menu check item.
        /// </summary>
        bool IsTabbedMdi { get { return bUseTabbedMdi.Down; } }

        void InitTabbedMDI()
        {
            if (IsTabbedMdi)
                documentManager1.View = tabbedView1;
            else
                documentManager1.View = nativeMdiView1;
            // Cascade and tile only make sense for separate MDI windows, so they are hidden while
            // the tabbed view is used.
            bCascade.Visibility = bTileV.Visibility = bTileH.Visibility = bUseTabbedMdi.Checked ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
        }

        private void bCascade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The three handlers arrange the native MDI child windows.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void bTileV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void bTileH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void SPEA2DView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Child windows are disposed with the viewer.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Dispose();
            }
        }



        /// <summary>
        /// Wired to the "Scale Change" button. It stores the typed min and max for the selected
        /// parameter and applies them to the Z axis.
        /// </summary>
        private void nScanMinMax_ValueChanged(object sender, EventArgs e)
        {
            // cbSelParam's 0-based index selects the parameter's entry in m_PlotScale.
            SPEA2DForm.PlotScale plotScale = m_SPEA2DForm[SelectedForm].m_PlotScale[cbSelParam.SelectedIndex];
            plotScale.SetMax = Convert.ToDouble(nScanMax.Value);
            plotScale.SetMin = Convert.ToDouble(nScaleMin.Value);

            // The edited value is written back into the list, so the list keeps the change whether
            // PlotScale is a struct or a class.
            m_SPEA2DForm[SelectedForm].m_PlotScale[cbSelParam.SelectedIndex] = plotScale;

            // Reapplies through SetScale, which takes a 1-based plot number.
            SetScale(SelectedForm, cbSelParam.SelectedIndex + 1);
        }

    }
}
