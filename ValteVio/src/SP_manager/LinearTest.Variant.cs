/*
 * Runs a linearity test on the selected device: the user edits a list of integration times, and
 * each start acquires one spectrum per time and plots it. The spectra can then be written to a
 * tab-separated text file, with an optional dark-corrected copy. IntTable holds the times and is
 * bound to the grid. TestStart_Click fills scatterplotData, and dataSave reads it back, so
 * dataSave is only meaningful right after a completed run. Device state is shared through the
 * static MDIMainFrm arrays, which are all indexed by SelDevIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using System.IO;

namespace ValteVio.SP_manager
{
    public partial class LinearTest : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sq_No is the primary key and is kept numbered 1..N with no gaps, because TestStart_Click
        /// looks each row up with Rows.Find(i + 1).
        /// </summary>
        public DataTable IntTable;

        /// <summary>
        /// Holds one plot per table row. It is recreated on every run, and dataSave reads pixel
        /// values back from it by plot index.
        /// </summary>
        public ScatterPlot[] scatterplotData;
        /// <summary>
        /// After the acquisition loop this holds the last row's time, which is the value shown in
        /// the status bar.
        /// </summary>
        int inttime;

        public LinearTest()
        {
            InitializeComponent();
            InitGraph();
            initIntTable();
            // When the selected device's processing ThreadData is set, pthstop is called before
            // the test drives the device from this form.
            if(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadData != null)
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pthstop();
        }
        
        /// <summary>
        /// Fixed axis modes stop the graph from rescaling as plots arrive. The y range matches the
        /// designer's 0 to 65535.
        /// </summary>
        private void InitGraph()
        {
            scatterGraph1.Caption = "LINEAR TEST";
            xAxis1.Mode = AxisMode.Fixed;
            yAxis1.Mode = AxisMode.Fixed;
            yAxis1.Caption = "Intensity";
            xAxis1.Caption = "Wavelength";
            yAxis1.Range = new Range(0, 65535);
            Linear_progressBar.Visible = false;
        }

        /// <summary>
        /// Builds the two-column table, seeds ten rows and binds it to the grid. The later styling
        /// addresses grid columns by index, so the order in which the columns are added matters.
        /// </summary>
        public void initIntTable()
        {
            DataColumn col;
            DataRow row;

            IntTable = new DataTable("IntTable");
            col = new DataColumn("Sq_No", System.Type.GetType("System.Int32"));
            col.AllowDBNull = false;
            col.Unique = true;
            col.ReadOnly = true;
            IntTable.Columns.Add(col);

            // The primary key is what makes Rows.Find usable in TestStart_Click.
            IntTable.PrimaryKey = new DataColumn[] { col };

            col = new DataColumn("IntegrationTime(ms)", System.Type.GetType("System.Int32"));
            col.AllowDBNull = false;
            col.Unique = false;
            col.ReadOnly = false;
            IntTable.Columns.Add(col);

            // For example, i = 0 gives Sq_No 1 at 1000 ms, and i = 9 gives Sq_No 10 at 10000 ms.
            for (int i = 0; i < 10; i++)
            {
                row = IntTable.NewRow();
                row["Sq_No"] = (i + 1);
                row["IntegrationTime(ms)"] = (i + 1) * 1000;
                IntTable.Rows.Add(row);
            }

            SqIntTimeTable.DataSource = IntTable;
            SqIntTimeTable.Columns[0].Width = 62;
            SqIntTimeTable.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            SqIntTimeTable.Columns[0].DefaultCellStyle.ForeColor = Color.Brown;
            SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionForeColor = Color.Brown;

            SqIntTimeTable.Columns[1].Width = 120;
            SqIntTimeTable.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            SqIntTimeTable.Columns[1].DefaultCellStyle.ForeColor = Color.DarkOliveGreen;
            SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionForeColor = Color.DarkOliveGreen;
        }

        private void TestStart_Click(object sender, EventArgs e)
        {
            bool timechk = true;

            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
            {
                MessageBox.Show("Device is not activation", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // This also removes the two designer plots, so only this run's spectra are shown.
            scatterGraph1.Plots.Clear();
            scatterplotData = new ScatterPlot[IntTable.Rows.Count];
            Linear_progressBar.Value = 0;
            Linear_progressBar.Visible = true;
            
            btnstate(false);

            scatterGraph1.Caption = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString();
            xAxis1.Caption = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Caption;

            DataRow row;
            Random rnd;

            // Validation pass: a single time below 10 ms cancels the whole run, and nothing is
            // acquired.
            for (int i = 0; i < IntTable.Rows.Count; i++)
            {
                row = IntTable.Rows.Find((i + 1).ToString());

                // For example, 5 ms sets timechk to false, while 10 ms passes.
                if (int.Parse(row["IntegrationTime(ms)"].ToString()) < 10)
                    timechk = false;
            }

            if (timechk == true)
            {
                xAxis1.Range = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Range;

                // The bar advances by two per row during acquisition, then by ten more, either
                // inside dataSave (5 + 5) or directly.
                Linear_progressBar.Maximum = IntTable.Rows.Count * 3 + 10;
                Linear_progressBar.Step = 1;

                for (int i = 0; i < IntTable.Rows.Count; i++)
                {
                    // Keeps the form painting during the blocking loop. Re-entrant clicks are
                    // already blocked by btnstate(false).
                    Application.DoEvents();
                    rnd = new Random();
                    scatterplotData[i] = new ScatterPlot();
                    row = IntTable.Rows.Find((i + 1).ToString());
                    inttime = int.Parse(row["IntegrationTime(ms)"].ToString());
                    // The time is stored in the properties first, because SetIntTime is passed
                    // only the device index.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = inttime;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.USBDev.SetIntTime((short)MDIMainFrm.SelDevIndex);

                    // Only the arrays left by the second of these two reads are plotted.
                    for (int j = 0; j < 2; j++)
                    {
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].OnesReadData();
                        Linear_progressBar.Increment(1);
                    }
                    scatterGraph1.Plots.AddRange(new ScatterPlot[] { scatterplotData[i] });
                    scatterplotData[i].FillBase = XYPlotFillBase.BothPositiveAndNegativeAreas;
                    scatterplotData[i].HistoryCapacity = 1;
                    // Each plot gets a random opaque line colour from its own Random instance.
                    scatterplotData[i].LineColor = Color.FromArgb(255, rnd.Next(0, 255), rnd.Next(0, 255), rnd.Next(0, 255));
                    scatterplotData[i].LineStyle = LineStyle.Solid;
                    scatterplotData[i].XAxis = xAxis1;
                    scatterplotData[i].YAxis = yAxis1;
                    scatterplotData[i].PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray);
                    scatterplotData[i].Visible = true;
                }

                // Formats with one decimal, so 10000 shows as "10000.0ms".
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = inttime.ToString("F1") + "ms";
                // Reassigning SelectedObject makes the properties grid show the updated
                // integration time.
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                
                if (checkSave.Checked)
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
                MessageBox.Show("Please enter a value of more than 10ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Picks an unused file name, averages the first DarkCnt points of each plot as its dark
        /// level, and writes a header line and then one line per pixel.
        /// </summary>
        private void dataSave()
        {
            FileInfo fi;
            string path = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + ".txt";
            string datastr = "";
            double x, y;
            double[] darkaverage;
            int cnt = 0;

            // Tries Model-Serial.txt, then Model-Serial_1.txt, _2 and so on, until a name is free.
            // The path is relative to the current directory, and StreamWriter throws if
            // linearTestData does not exist.
            while (true)
            {
                fi = new FileInfo(path);

                if (fi.Exists)
                {
                    cnt += 1;

                    path = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + "_" + cnt.ToString() + ".txt";
                }
                else
                {
                    break;
                }
            }
            
            StreamWriter AbsSW = new StreamWriter(path);
            
            darkaverage = new double[IntTable.Rows.Count];

            // With DarkCnt at 50, points 0..49 of plot k are summed and divided by 50.
            for (int k = 0; k < IntTable.Rows.Count; k++)
            {
                darkaverage[k] = 0;

                for (int i = 0; i < DarkCnt.Value; i++)
                {
                    scatterplotData[k].GetDataPoint(i, out x, out y);
                    darkaverage[k] += y;
                }

                darkaverage[k] = darkaverage[k] / (double)(double)DarkCnt.Value;
            }

            // The leading tab leaves room for the wavelength column, giving a header such as
            // "\t1000ms\t2000ms".
            for (int i = 0; i < IntTable.Rows.Count; i++)
            {
                datastr = datastr + "\t" + IntTable.Rows[i]["IntegrationTime(ms)"].ToString() + "ms";
            }

            AbsSW.Write(datastr);

            // With dark correction on, a second header block follows after two tabs, so the raw
            // and corrected tables sit side by side.
            if (checkDark.Checked)
            {
                AbsSW.Write("\t\t" + datastr);
            }

            AbsSW.Write("\n");
            datastr = "";

            Linear_progressBar.Increment(5);

            // Each line holds the x value and then every plot's raw y. With dark correction on, it
            // also holds x again and each y minus that plot's dark average.
            for (int j = 0; j < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum; j++)
            {
                Application.DoEvents();
                
                datastr += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray[j].ToString();

                for (int i = 0; i < IntTable.Rows.Count; i++)
                {
                    scatterplotData[i].GetDataPoint(j, out x, out y);

                    // The cast truncates y toward zero before it is written.
                    datastr = datastr + "\t" + ((int)y).ToString();
                }

                if (checkDark.Checked)
                {
                    datastr += "\t\t";
                    datastr += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray[j].ToString();

                    for (int i = 0; i < IntTable.Rows.Count; i++)
                    {
                        scatterplotData[i].GetDataPoint(j, out x, out y);

                        // The subtraction yields a double, so the corrected values can contain
                        // decimals.
                        datastr = datastr + "\t" + ((int)y - darkaverage[i]).ToString();
                    }
                }

                datastr += "\n";
            }
            // The whole body is built in one string and written at once.
            AbsSW.Write(datastr);
            AbsSW.Close();
            Linear_progressBar.Increment(5);
        }

        /// <summary>
        /// The new row is numbered Count + 1 to keep the numbering contiguous. Its default of 10 ms
        /// is the smallest value the start check accepts.
        /// </summary>
        private void intAdd_Click(object sender, EventArgs e)
        {
            DataRow row = IntTable.NewRow();
            row["Sq_No"] = (IntTable.Rows.Count + 1);
            row["IntegrationTime(ms)"] = 10;
            IntTable.Rows.Add(row);
        }

        private void intDel_Click(object sender, EventArgs e)
        {
            if (IntTable.Rows.Count != 0)
            {
                // Skips deletion when no cell is selected or when the selected row is past the
                // table, such as the grid's empty new-entry row.
                if (SqIntTimeTable.CurrentCell == null || SqIntTimeTable.CurrentCell.RowIndex >= IntTable.Rows.Count)
                    return;
                // These rows are still in the Added state, so Delete removes them from the
                // collection, and Count drops.
                IntTable.Rows[SqIntTimeTable.CurrentCell.RowIndex].Delete();
                // Sq_No is made writable only while the rows are renumbered 1..N, so Rows.Find in
                // TestStart_Click still finds every row.
                IntTable.Columns[0].ReadOnly = false;

                for (int i = 0; i < IntTable.Rows.Count; i++)
                {
                    IntTable.Rows[i]["Sq_No"] = (i + 1);
                }

                IntTable.Columns[0].ReadOnly = true;
            }
        }

        /// <summary>
        /// The empty handler stops the grid's default error dialog, for example on non-numeric
        /// input. The bad edit is still not committed.
        /// </summary>
        private void SqIntTimeTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Locks the inputs while a run is active. On unlock, checkDark follows checkSave.
        /// </summary>
        private void btnstate(bool state)
        {
            DarkCnt.Enabled = state;
            intAdd.Enabled = state;
            intDel.Enabled = state;
            TestStart.Enabled = state;
            checkSave.Enabled = state;
            
            if (state)
            {
                if (!checkSave.Checked)
                    checkDark.Enabled = false;
                else
                    checkDark.Enabled = true;
            }      
            else
                checkDark.Enabled = false;
        }

        /// <summary>
        /// Dark correction only changes the saved file, so it is enabled only while saving is
        /// checked.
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
