/*
 * Runs a linearity test on the selected spectrometer: for each integration time in an editable
 * grid, it sets the device's time, reads a spectrum and draws it as its own plot on one graph.
 * IntTable backs the grid and keys rows by Sq_No, which TestStart_Click uses to look up each time,
 * so intAdd_Click and intDel_Click keep Sq_No numbered 1 to Count. When Save Data is checked,
 * dataSave reads the plots back and writes a tab-separated text file. Device state lives in the
 * static MDIMainFrm arrays, indexed by SelDevIndex.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using ValteVio.Properties;

namespace ValteVio.SP_manager
{
    public partial class LinearTest : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Data source of the grid; row i is expected to hold Sq_No i+1.
        /// </summary>
        public DataTable IntTable;
        /// <summary>
        /// One plot per table row, filled in Sq_No order by TestStart_Click and read back point by
        /// point in dataSave.
        /// </summary>
        public NationalInstruments.UI.ScatterPlot[] scatterplotData;
        /// <summary>
        /// Integration time of the last row run; it is shown in the status bar after the test.
        /// </summary>
        private int inttime;

        public LinearTest()
        {
            InitializeComponent();
            InitGraph();
            initIntTable();
            // Runs after the grid is bound. It reads the same m_SpectraData entry that
            // TestStart_Click later uses, but without the null check made there.
            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadData != null)
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pthstop();
          
        }

        private void InitGraph()
        {
            scatterGraph1.Caption = "LINEAR TEST";
            //XAxis
            xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            //YAxis
            yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            yAxis1.Caption = "Intensity";
            xAxis1.Caption = "Wavelength";
            yAxis1.Range = new NationalInstruments.UI.Range(0, 65535);
            // Hidden until TestStart_Click shows it for a run.
            Linear_progressBar.Visible = false;
        }

        /// <summary>
        /// Builds the two-column table and seeds ten rows, from Sq_No 1 at 1000 ms to Sq_No 10 at
        /// 10000 ms.
        /// </summary>
        public void initIntTable() {
            IntTable = new DataTable("IntTable");
            DataColumn colSqNo = new DataColumn("Sq_No", typeof(int));
            colSqNo.AllowDBNull = false;
            colSqNo.Unique = true;
            // ReadOnly still lets a detached new row take a value, as the seed loop and
            // intAdd_Click do; intDel_Click lifts it only to renumber.
            colSqNo.ReadOnly = true;
            IntTable.Columns.Add(colSqNo);
            IntTable.PrimaryKey = new DataColumn[] { colSqNo };

            DataColumn colIntTime = new DataColumn("IntegrationTime(ms)", typeof(int));
            colIntTime.AllowDBNull = false;
            colIntTime.Unique = false;
            colIntTime.ReadOnly = false;
            IntTable.Columns.Add(colIntTime);

            DataRow _NewRow;

            for (int i = 0; i < 10; i++)
            {
                _NewRow = IntTable.NewRow();
                _NewRow["Sq_No"] = i + 1;
                _NewRow["IntegrationTime(ms)"] = (i + 1) * 1000;
                IntTable.Rows.Add(_NewRow);
            }

          
            // The grid builds its columns from the table's columns, so index 0 is Sq_No and index
            // 1 is the time.
            SqIntTimeTable.DataSource = IntTable;
            SqIntTimeTable.Columns[0].Width = 62;
            // Sorting is turned off so grid row order stays the table order that intDel_Click
            // indexes by CurrentCell.RowIndex.
            SqIntTimeTable.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            SqIntTimeTable.Columns[0].DefaultCellStyle.ForeColor = System.Drawing.Color.Brown;
            SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Brown;
            SqIntTimeTable.Columns[1].Width = 120;
            SqIntTimeTable.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            SqIntTimeTable.Columns[1].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkOliveGreen;
            SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkOliveGreen;

        }

        private void TestStart_Click(object sender, EventArgs e)
        {
            bool state = true;
            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
            {
                MessageBox.Show("Device is not activation", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Clearing also removes the designer's scatterPlot1 and darkPlot. If validation fails,
            // the graph stays empty.
            scatterGraph1.Plots.Clear();
            scatterplotData = new NationalInstruments.UI.ScatterPlot[IntTable.Rows.Count];
            Linear_progressBar.Value = 0;
            Linear_progressBar.Visible = true;
            btnstate(false);

            scatterGraph1.Caption = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString();

            //Axis setting
            xAxis1.Caption = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Caption;

            DataRow _RowLastStart;
            for (int i = 0; i < IntTable.Rows.Count; i++)
            {
                // Looks up by Sq_No rather than position. This relies on Sq_No running from 1 to
                // Count.
                _RowLastStart = IntTable.Rows.Find((i + 1).ToString());
                // Any time below 10 rejects the whole run; exactly 10 is accepted.
                if (int.Parse(_RowLastStart["IntegrationTime(ms)"].ToString()) < 10)
                    state = false;
            }
            if (state == true)
            {
                System.Random RanNum;
                xAxis1.Range = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Range;
                // Each row advances the bar by 2 and the save step by 10 (5 before and 5 after
                // writing), or by 10 at once without saving. With 10 rows the maximum is 40.
                Linear_progressBar.Maximum = (IntTable.Rows.Count * 3) + 10;
                Linear_progressBar.Step = 1;

                for (int i = 0; i < IntTable.Rows.Count; i++)
                {
                    // Lets the form repaint and handle input between device reads.
                    Application.DoEvents();
                    RanNum = new Random();

                    scatterplotData[i] = new NationalInstruments.UI.ScatterPlot();
                    _RowLastStart = IntTable.Rows.Find((i + 1).ToString());
                    inttime = int.Parse(_RowLastStart["IntegrationTime(ms)"].ToString());
                    // The time goes into m_properties before SetIntTime, which is passed only the
                    // device index.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = inttime;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.USBDev.SetIntTime((short)MDIMainFrm.SelDevIndex);

                    for (int j = 0; j < 2; j++)
                    {
                        // Two reads per time. The plot below takes plotXArray and plotYArray as
                        // left by the second read.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].OnesReadData();
                        Linear_progressBar.Increment(1);
                    }
                    scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {  scatterplotData[i] });
                    scatterplotData[i].FillBase = NationalInstruments.UI.XYPlotFillBase.YAxisBase;
                    scatterplotData[i].HistoryCapacity = 1;
                    // Next(0, 255) gives 0 to 254 for each channel, and alpha is fixed at 255.
                    scatterplotData[i].LineColor = System.Drawing.Color.FromArgb(255, RanNum.Next(0, 255), RanNum.Next(0, 255), RanNum.Next(0, 255));
                    scatterplotData[i].LineStyle = NationalInstruments.UI.LineStyle.Solid;
                    scatterplotData[i].XAxis = xAxis1;
                    scatterplotData[i].YAxis = yAxis1;
                    scatterplotData[i].PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray,
                          MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray);
                    scatterplotData[i].Visible = true;
                }
                // Shows the last row's time, e.g. 10000 becomes "10000.0ms"; the device is left at
                // that time.
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = inttime.ToString("F1") + "ms";
                // Reassigns the property grid's object so it shows the values changed above.
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;



                if (checkSave.Checked == true)
                    dataSave();
                else
                    Linear_progressBar.Increment(10);
                btnstate(true);

                Linear_progressBar.Visible = false;
            }
            else
            {
                btnstate(true);
                Linear_progressBar.Visible = false;
                MessageBox.Show("Please enter a value of more than 10ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Writes every plot to a text file, first as raw integers and, when Dark correction is
        /// checked, again with each plot's dark mean subtracted. It relies on scatterplotData from
        /// the run just finished.
        /// </summary>
        private void dataSave() {
            FileInfo fileInfo;
            string savepath = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + ".txt";

            string _text = "";
            double x; double y;
            double[] dark;
            int filenum=0;
          
            // Never overwrites: if Model-Serial.txt exists it tries Model-Serial_1.txt, _2 and so
            // on, relative to the working directory.
            while(true)
                {
                    fileInfo = new FileInfo(savepath);
                    if (fileInfo.Exists)
                    {
                        filenum++;
                        savepath = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + "_" + filenum.ToString() + ".txt";
                    }
                    else
                    {
                        break;
                    }
                }

            StreamWriter sw = new StreamWriter(savepath);

            // dark[j] is the mean of the first DarkCnt points of plot j, e.g. with the default 50
            // it averages points 0 to 49.
            dark = new double[IntTable.Rows.Count];
            //dark 값 평균
            for (int j = 0; j < IntTable.Rows.Count; j++)
            {
                dark[j] = 0;
                for (int i = 0; i < DarkCnt.Value; i++ )
                {
                    scatterplotData[j].GetDataPoint(i, out x, out y);
                    dark[j]+=y ;
                }
                dark[j] = dark[j] / (double)DarkCnt.Value;
            }

            for (int j = 0; j < IntTable.Rows.Count; j++)
            {
                // Header is one tab-prefixed label per row, e.g. "\t1000ms\t2000ms". The corrected
                // block repeats it after two more tabs.
                _text += "\t" + IntTable.Rows[j]["IntegrationTime(ms)"].ToString() + "ms";
            }
            sw.Write(_text);
            if (checkDark.Checked)
            {
                sw.Write("\t\t"+_text);
            }

            sw.Write("\n");
            _text = "";

            Linear_progressBar.Increment(5);
            // One line per pixel up to RpixelNum: the x value, then each plot's y truncated to
            // int.
            for (int i = 0; i < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum; i++)
            {
                Application.DoEvents();
                _text += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray[i].ToString();
                for (int j = 0; j < IntTable.Rows.Count; j++)
                {
                    scatterplotData[j].GetDataPoint(i, out x, out y);
                    _text += "\t" + ((int)y).ToString();
                }
                if (checkDark.Checked)
                {
                    _text += "\t\t";
                    _text += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray[i].ToString();
                    for (int j = 0; j < IntTable.Rows.Count; j++)
                    {
                        scatterplotData[j].GetDataPoint(i, out x, out y);
                        // The int y minus the double mean gives a double, e.g. 1200 - 100.5 writes
                        // 1099.5.
                        _text += "\t" + ((int)y-dark[j]).ToString();
                    }
                }
                _text += "\n";
            }
            // The whole body is built in one string and written at once.
            sw.Write(_text);
            sw.Close();
            Linear_progressBar.Increment(5);
        }

        private void intAdd_Click(object sender, EventArgs e)
        {
            DataRow _NewRow = IntTable.NewRow();
            // Count+1 stays unique while Sq_No runs from 1 to Count. The default of 10 is the
            // smallest time TestStart_Click accepts.
            _NewRow["Sq_No"] = IntTable.Rows.Count + 1;
            _NewRow["IntegrationTime(ms)"] = 10;
            IntTable.Rows.Add(_NewRow);
        }

        private void intDel_Click(object sender, EventArgs e)
        {
            int RowCount = IntTable.Rows.Count;
            if (RowCount != 0)
            {
                // The grid's trailing new-row line has index RowCount, so selecting it deletes
                // nothing.
                if (SqIntTimeTable.CurrentCell == null || SqIntTimeTable.CurrentCell.RowIndex >= RowCount)
                    return;
                // Rows are never accepted, so Delete removes the row from the collection at once
                // and later rows shift down.
                IntTable.Rows[SqIntTimeTable.CurrentCell.RowIndex].Delete();
                IntTable.Columns[0].ReadOnly = false;
                for (int i = 0; i < IntTable.Rows.Count; i++)
                {
                    // Renumbers in order, e.g. deleting Sq_No 2 from 1 to 5 turns 1,3,4,5 into
                    // 1,2,3,4. Each new value is below every later one, so the unique key never
                    // clashes.
                    IntTable.Rows[i]["Sq_No"] = i + 1;
                }
                IntTable.Columns[0].ReadOnly = true;
                
            }
        }

        /// <summary>
        /// Having a handler stops the grid from showing its default error dialog, e.g. for a
        /// non-integer time; the bad edit is not committed.
        /// </summary>
        private void SqIntTimeTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Locks inputs during a run. Dark correction only affects the saved file, so its box is
        /// enabled only while Save Data is checked.
        /// </summary>
        void btnstate(bool state)
        {
            DarkCnt.Enabled = state;
            intAdd.Enabled = state;
            intDel.Enabled = state;
            TestStart.Enabled = state;
            checkSave.Enabled = state;
            if (state == true)
            {
                if (!checkSave.Checked) checkDark.Enabled = false;
                else checkDark.Enabled = true;
            }
            else
                checkDark.Enabled = false;
        }

      

        /// <summary>
        /// Keeps the same Dark correction rule as btnstate while idle.
        /// </summary>
        private void checkSave_CheckedChanged(object sender, EventArgs e)
        {
            if (checkSave.Checked)
                checkDark.Enabled = true;
            else
                checkDark.Enabled = false;
        }

  
    }
}
