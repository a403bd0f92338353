/*
 * Shows one dark or reference spectrum on a plot and lets the user accept, save, pick or delete
 * spectra, with the mode set by the constructor. With channel 31 the form lists spectra taken from
 * loaded simulation data and exposes the chosen one through SelIndex, SelDarkData or SelRefData
 * and DialogResult. For other channels it animates a scan progress bar until DarkRefDataPlot
 * receives data, then disposes itself about five seconds later unless the user stops the
 * countdown. In file mode, spectra are stored as comma-separated values in an XML file per device
 * serial under config, listed by DarkRefLoadData, and OK copies the plotted curve into the
 * parent's dark or reference array. The window title decides dark versus reference throughout,
 * choosing between .dark and .ref files and between the dark and reference arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace ValteVio.popup
{
    public partial class ViewDarkRef : DevExpress.XtraEditors.XtraForm
    {
        public bool Active = false;
        /// <summary>
        /// Index of the chosen row in ListSimul, kept in step with getDarkData, getRefData or
        /// DataList, whose order matches the list rows.
        /// </summary>
        public int SelIndex = 0;
        /// <summary>
        /// True when the form is opened to browse saved files; it enables row selection and
        /// right-click delete, and makes OK copy the plotted curve into the parent.
        /// </summary>
        public bool m_fliemode = false;
        /// <summary>
        /// Device channel index into DeviceInit.m_CurrentData and MDIMainFrm.m_properties; the
        /// value 31 switches the form to list-selection mode.
        /// </summary>
        int CurrentCh;
        /// <summary>
        /// Measures time since the last plot; CloseTimer_Tick reads it to drive the auto-close
        /// countdown.
        /// </summary>
        private System.Diagnostics.Stopwatch Acqsw = new System.Diagnostics.Stopwatch();
        private double ElepseTime;
        /// <summary>
        /// Spectra kept by getDarklist and getReflist, one per ListSimul row and in the same order.
        /// </summary>
        public List<MDIMainFrm.SimDarkRefDataInfo> getDarkData;
        public List<MDIMainFrm.SimDarkRefDataInfo> getRefData;
        public MDIMainFrm.SimDarkRefDataInfo SelDarkData;
        public MDIMainFrm.SimDarkRefDataInfo SelRefData;
        public Data pParent;
        /// <summary>
        /// Values parsed from the saved file by DarkRefLoadData, one array per ListSimul row.
        /// </summary>
        private List<double[]> DataList;
        /// <summary>
        /// Row under the pointer at the last mouse press in file mode, or -1; TsDelete_Click
        /// removes the Data element at this position.
        /// </summary>
        int DelIndex = -1;

        /// <summary>
        /// Sets up one of three layouts. Channel 31 shows the list and an enabled OK without scan
        /// controls. File mode on other channels hides the same scan controls plus the splitter.
        /// Otherwise the scan progress stays visible and OK stays disabled until data is plotted.
        /// </summary>
        public ViewDarkRef(int Channel, string windowName, bool fileload=false)
        {
            InitializeComponent();
            this.Text = windowName;
            m_fliemode = fileload;
            ElepseTime = 0;
            CurrentCh = Channel;
            bOK.Enabled = false;
            ScanProgress.Visible = true;
            if (Channel == 31)
            {
                getDarkData = new List<MDIMainFrm.SimDarkRefDataInfo>();
                getRefData = new List<MDIMainFrm.SimDarkRefDataInfo>();
                CloseTimer.Enabled = false;
                DarkScanTimer.Enabled = false;
                panel1.Visible = true;
                ScanProgress.Visible = false;
                Closeprogress.Visible = false;
                btStopCloseTimer.Visible = false;
                bDarkRefSave.Visible = false;
                strSaveName.Visible = false;
                bOK.Visible = true;
                bOK.Enabled = true;
                if (windowName == "Reference Scan") rbSelectData.Text = "Selection Ref Data";
                // Sizes the x axis to the span of the channel's wavelength table before any
                // spectrum is chosen.
                double min = DeviceInit.m_CurrentData[CurrentCh].WLTable.Min();
                double max = DeviceInit.m_CurrentData[CurrentCh].WLTable.Max();
                xAxis1.Range = new NationalInstruments.UI.Range(min, max);
                if (this.Text == "Dark Scan")
                {
                    if(getDarkData.Count>0)
                    {
                        SelDarkData = getDarkData[SelIndex];
                        DarkRefDataPlot(SelDarkData.Wavelength, SelDarkData.DataArray);
                    }
                }
                else
                {
                    if (getRefData.Count > 0)
                    {
                        SelRefData = getRefData[SelIndex];
                        DarkRefDataPlot(SelRefData.Wavelength, SelRefData.DataArray);
                    }
                }
            }
            else
            {
                if(fileload)
                {
                    CloseTimer.Enabled = false;
                    DarkScanTimer.Enabled = false;
                    panel1.Visible = true;
                    splitter1.Visible = false;
                    ScanProgress.Visible = false;
                    Closeprogress.Visible = false;
                    btStopCloseTimer.Visible = false;
                    bDarkRefSave.Visible = false;
                    strSaveName.Visible = false;
                    bOK.Visible = true;
                    bOK.Enabled = true;
                }
                // Both non-31 layouts end here with the progress animation running and the close
                // countdown stopped; DarkRefDataPlot swaps the two timers when a spectrum arrives.
                CloseTimer.Stop();
                DarkScanTimer.Start();
            }
        }

        /// <summary>
        /// Puts a reused form back into the waiting state for a new scan on the given channel:
        /// clears the plot and countdown, restarts the progress animation and disables OK until
        /// DarkRefDataPlot is called again.
        /// </summary>
        public void ReSetViewDarkRef(int Channel)
        {
            darkplot.ClearData();
            ElepseTime = 0;
            Closeprogress.Value = 0;
            CloseTimer.Stop();
            DarkScanTimer.Start();
            CurrentCh = Channel;
            bOK.Enabled = false;
            ScanProgress.Visible = true;
        }

        /// <summary>
        /// Replaces the plotted curve with DataArry against XAxis, sizes the x axis to XAxis's
        /// minimum and maximum, and enables OK. A new stopwatch starts on every call, so the close
        /// countdown is measured from the latest plot. XAxis must be non-empty, since Min and Max
        /// throw on an empty sequence.
        /// </summary>
        public void DarkRefDataPlot(double[] XAxis,double[] DataArry)
        {
            Acqsw = new System.Diagnostics.Stopwatch();
            Acqsw.Start();
            double min = XAxis.Min();
            double max = XAxis.Max();
            xAxis1.Range = new NationalInstruments.UI.Range(min, max);
            darkplot.ClearData();
            darkplot.PlotXY(XAxis,DataArry);
            bOK.Enabled = true;
            // Channel 31 is a selection list, so replotting there must not start the auto-close
            // countdown.
            if (!(CurrentCh == 31))
            {
                CloseTimer.Start();
                DarkScanTimer.Stop();
            }
            ScanProgress.Visible = false;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The title decides dark versus reference here.
            bool darkloadfile = this.Text.Contains("Dark");
            if (CurrentCh != 31)
            {
                if(m_fliemode)
                {
                    if (darkloadfile)
                    {
                        pParent.pDataProcessing.FormUIupdate(DataProcessing.EnumUIname.DarkRead, false);
                        // Copies the whole plotted Y array into darkArray starting at element
                        // dummyPixel; BlockCopy offsets and counts are in bytes, hence the
                        // sizeof(double) factors. Example: with dummyPixel 4 and 1024 points,
                        // bytes 32 to 8223 are written, which are elements 4 to 1027, so darkArray
                        // must hold at least dummyPixel plus the point count.
                        Buffer.BlockCopy(darkplot.GetYData(), 0, pParent.pDataProcessing.darkArray, sizeof(double) * pParent.pDataProcessing.dummyPixel, sizeof(double) * (darkplot.GetYData()).Length);
                    }
                    else
                    {
                        pParent.pDataProcessing.FormUIupdate(DataProcessing.EnumUIname.RefRead, false);
                        // Same copy into refArray for a reference spectrum.
                        Buffer.BlockCopy(darkplot.GetYData(), 0, pParent.pDataProcessing.refArray, sizeof(double) * pParent.pDataProcessing.dummyPixel, sizeof(double) * (darkplot.GetYData()).Length);
                    }
                }
                this.Dispose();
            }
            else
            {
                // Time dependent needs no row; a chosen spectrum needs a selected one.
                if (ListSimul.SelectedIndex < 0)
                {
                    // With no row chosen and time dependent unchecked, the click does nothing and
                    // the form stays open.
                    if (rbTimedepend.Checked) DialogResult = DialogResult.OK;
                    return;
                }
                if(darkloadfile)
                {
                    // Stores the choice in public fields so it can be read after the dialog
                    // returns OK.
                    SelIndex = ListSimul.SelectedIndex;
                    SelDarkData = getDarkData[SelIndex];
                }
                else
                {
                    SelIndex = ListSimul.SelectedIndex;
                    SelRefData = getRefData[SelIndex];
                }
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Moves the close progress bar to the milliseconds since the last plot, clamped to its
        /// Maximum so the setter never gets an out-of-range value, and disposes the form once more
        /// than 5000 ms have passed.
        /// </summary>
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            ElepseTime = double.Parse(Acqsw.ElapsedMilliseconds.ToString());
            Closeprogress.Value = (int)Math.Min(ElepseTime, Closeprogress.Maximum);
            if (ElepseTime > 5000) this.Dispose();
        }

        /// <summary>
        /// Stops only the countdown timer; the form stays open until another plot restarts the
        /// countdown or the user closes it.
        /// </summary>
        private void btStopCloseTimer_Click(object sender, EventArgs e)
        {
            CloseTimer.Stop();
        }

        private void DarkScanTimer_Tick(object sender, EventArgs e)
        {
            // Loops the bar: at 100 or above it drops to 0 before adding 10, so the values cycle
            // 10, 20 … 100, 10.
            if (ScanProgress.Value >= 100) ScanProgress.Value = 0;
            ScanProgress.Value += 10;
        }

        /// <summary>
        /// Fills getDarkData and ListSimul with dark spectra from every simulation set. It skips
        /// spectra whose values sum to zero or less, and any spectrum equal element by element to
        /// the last one kept. Only adjacent repeats are dropped: the sequence A, A, B, A keeps A,
        /// B, A. Each kept spectrum adds one row labelled with its getTime, so each row index
        /// equals its list index.
        /// </summary>
        public void getDarklist(List<MDIMainFrm.LoadSimulData> m_SimData)
        {
            ListSimul.Items.Clear();
            foreach (MDIMainFrm.LoadSimulData data in m_SimData)
            {
                int len = data.DarkDataInfo.Count;
                for (int i = 0; i < len; i++)
                {
                    // The first kept spectrum has nothing to compare with, so only the
                    // positive-sum test applies.
                    if (getDarkData.Count == 0 && data.DarkDataInfo[i].DataArray.Sum() > 0)
                    {
                        getDarkData.Add(data.DarkDataInfo[i]);
                        ListSimul.Items.Add(data.DarkDataInfo[i].getTime.ToString());
                    }
                    else if(getDarkData.Count>0)
                    {
                        if (!(getDarkData.Last().DataArray.SequenceEqual(data.DarkDataInfo[i].DataArray)) && data.DarkDataInfo[i].DataArray.Sum() > 0)
                        {
                            getDarkData.Add(data.DarkDataInfo[i]);
                            ListSimul.Items.Add(data.DarkDataInfo[i].getTime.ToString());
                        }
                    }
                }
            }
            // Selecting a row then plots that spectrum through ListSimul_SelectedIndexChanged.
            ListSimul.SelectedIndexChanged+= ListSimul_SelectedIndexChanged;
        }

        /// <summary>
        /// Reference counterpart of getDarklist, with the same zero-sum and adjacent-duplicate
        /// filtering; each row holds getTime itself, and the list box shows its text.
        /// </summary>
        public void getReflist(List<MDIMainFrm.LoadSimulData> m_SimData)
        {
            ListSimul.Items.Clear();
            foreach (MDIMainFrm.LoadSimulData data in m_SimData)
            {
                int len = data.RefDataInfo.Count;
                for (int i = 0; i < len; i++)
                {
                    if (getRefData.Count == 0 && data.RefDataInfo[i].DataArray.Sum() > 0)
                    {
                        getRefData.Add(data.RefDataInfo[i]);
                        ListSimul.Items.Add(data.RefDataInfo[i].getTime);
                    }
                    else if (getRefData.Count > 0)
                    {
                        if (!(getRefData.Last().DataArray.SequenceEqual(data.RefDataInfo[i].DataArray)) && data.RefDataInfo[i].DataArray.Sum() > 0)
                        {
                            getRefData.Add(data.RefDataInfo[i]);
                            ListSimul.Items.Add(data.RefDataInfo[i].getTime);
                        }
                    }
                }
            }
            ListSimul.SelectedIndexChanged+= ListSimul_SelectedIndexChanged;
        }

        /// <summary>
        /// Ignores index -1, which is raised when the selection is cleared, then plots the chosen
        /// spectrum against its own wavelengths. Only the exact title "Dark Scan" picks the dark
        /// list; any other title uses the reference list.
        /// </summary>
        private void ListSimul_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ListSimul.SelectedIndex < 0) return;
            if(this.Text=="Dark Scan")
            {
                SelIndex = ListSimul.SelectedIndex;
                SelDarkData = getDarkData[SelIndex];
                DarkRefDataPlot(SelDarkData.Wavelength, SelDarkData.DataArray);
            }
            else
            {
                SelIndex = ListSimul.SelectedIndex;
                SelRefData = getRefData[SelIndex];
                DarkRefDataPlot(SelRefData.Wavelength, SelRefData.DataArray);
            }
        }

        /// <summary>
        /// Appends the plotted Y values as a Data element with Date, Name and value children to
        /// config\&lt;serial&gt;.dark or .ref, creating the file with a DataList root on the first
        /// save. DarkRefLoadData reads the children back by position, so their order must stay
        /// Date, Name, value.
        /// </summary>
        private void bDarkRefSave_Click(object sender, EventArgs e)
        {
            bool DarkScan = this.Text.Contains("Dark");
            string fileext = (DarkScan == true) ? ".dark" : ".ref";
            // Each device serial has its own file under config, with .dark or .ref chosen by the
            // title. (Mono: file names are case-sensitive; the settings folder is "config".)
            System.IO.FileInfo Recipe_fi = new System.IO.FileInfo(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
            if (!Recipe_fi.Exists)
            {
                // New file: writes the root and the first entry in one pass.
                XmlTextWriter tw = new XmlTextWriter(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext, Encoding.UTF8);
                tw.Formatting = Formatting.Indented;
                tw.WriteStartElement("DataList");
                tw.WriteStartElement("Data");
                tw.WriteElementString("Date", System.DateTime.Now.ToString("yyyyMMdd-HHmmss"));
                tw.WriteElementString("Name", strSaveName.Text);
                // Values are joined with commas in invariant culture so a decimal-comma locale
                // cannot clash with the separator; 0.25 and 1.5 become "0.25,1.5".
                tw.WriteElementString("value", string.Join(",", darkplot.GetYData().Select(v => v.ToString(CultureInfo.InvariantCulture))));
                tw.WriteEndElement();
                tw.WriteEndElement();
                tw.Flush(); tw.Close();
            }
            else
            {
                // Existing file: loads it, appends a new Data element under the root and rewrites
                // the whole file.
                XmlDocument doc = new XmlDocument();
                doc.Load(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
                XmlNode root = doc.DocumentElement;
                XmlElement data = doc.CreateElement("Data");
                XmlElement date = doc.CreateElement("Date");
                XmlElement name = doc.CreateElement("Name");
                XmlElement value = doc.CreateElement("value");

                date.InnerText = System.DateTime.Now.ToString("yyyyMMdd-HHmmss");
                name.InnerText = strSaveName.Text;
                value.InnerText = string.Join(",", darkplot.GetYData().Select(v => v.ToString(CultureInfo.InvariantCulture)));
                data.AppendChild(date);
                data.AppendChild(name);
                data.AppendChild(value);
                root.AppendChild(data);
                doc.Save(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
            }
            MessageBox.Show("Save Data");
        }

        /// <summary>
        /// Rebuilds ListSimul and DataList from this channel's saved file, one row per Data element
        /// labelled with its Date and Name text joined by an underscore. If the file is missing,
        /// both stay empty.
        /// </summary>
        public void DarkRefLoadData()
        {
            DataList = new List<double[]>();
            ListSimul.Items.Clear();
            bool DarkScan = this.Text.Contains("Dark");
            string fileext = (DarkScan == true) ? ".dark" : ".ref";
            System.IO.FileInfo Recipe_fi = new System.IO.FileInfo(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
            if (Recipe_fi.Exists)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
                XmlNodeList datacheckNodeList = doc.GetElementsByTagName("Data");
                for (int i = 0; i < datacheckNodeList.Count; i++)
                {
                    ListSimul.Items.Add(datacheckNodeList[i].ChildNodes[0].InnerText+"_"+datacheckNodeList[i].ChildNodes[1].InnerText);
                    // Parses the value text back to doubles with invariant culture, matching how
                    // bDarkRefSave wrote it; a non-numeric piece makes double.Parse throw.
                    DataList.Add(Array.ConvertAll(datacheckNodeList[i].ChildNodes[2].InnerText.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture)));
                }
                // No row is selected, so nothing is plotted until the user picks one.
                ListSimul.SelectedIndex = -1;
                ListSimul.SelectedIndexChanged += DarkRef_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Plots a saved spectrum against the channel's current wavelength table, because the file
        /// stores only Y values; the stored array is expected to have as many points as WLTable.
        /// The guard skips the -1 index raised when the list is cleared.
        /// </summary>
        private void DarkRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelIndex = ListSimul.SelectedIndex;
            if (SelIndex >= 0 && DataList.Count > 0)
            {
                double min = DeviceInit.m_CurrentData[CurrentCh].WLTable.Min();
                double max = DeviceInit.m_CurrentData[CurrentCh].WLTable.Max();
                xAxis1.Range = new NationalInstruments.UI.Range(min, max);
                darkplot.ClearData();
                darkplot.PlotXY(DeviceInit.m_CurrentData[CurrentCh].WLTable, DataList[SelIndex]);
            }
        }

        /// <summary>
        /// In file mode, any mouse button selects the row under the pointer, which plots it, and
        /// records that row in DelIndex; a right click also opens the delete menu 20 pixels to the
        /// right of the pointer. A click on empty space gives -1 and does nothing.
        /// </summary>
        private void ListSimul_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_fliemode)
            {
                Point Rclickpoint = new Point(e.X, e.Y);
                DelIndex = ListSimul.IndexFromPoint(Rclickpoint);
                if (DelIndex >= 0)
                {
                    ListSimul.SelectedIndex = DelIndex;
                    if (e.Button == MouseButtons.Right)
                        RmouseClickMenu.Show(this, e.X + 20, e.Y);
                }
            }
        }

        /// <summary>
        /// Deletes the Data element at DelIndex, which relies on the root's child order matching
        /// the list rows as DarkRefLoadData built them. It then saves the file, reloads the list,
        /// and clears the plot because no row is selected after the reload. The list and DataList
        /// are cleared first, so they stay empty if the file is gone.
        /// </summary>
        private void TsDelete_Click(object sender, EventArgs e)
        {
            DataList = new List<double[]>();
            ListSimul.Items.Clear();
            bool DarkScan = this.Text.Contains("Dark");
            string fileext = (DarkScan == true) ? ".dark" : ".ref";
            System.IO.FileInfo Recipe_fi = new System.IO.FileInfo(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
            if (Recipe_fi.Exists)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
                XmlNode root = doc.DocumentElement;
                root.RemoveChild(root.ChildNodes[DelIndex]);
                doc.Save(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + fileext);
                MessageBox.Show("Remove Data");
                DarkRefLoadData();
                darkplot.ClearData();
            }
        }
    }
}
