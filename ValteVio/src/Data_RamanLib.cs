using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ValteVio
{
    /// <summary>
    /// Raman library of reference spectra in RRUFF text files, named
    /// "material__RRUFF ID__...__laser wavelength__....txt", each line a Raman shift and an
    /// intensity ("##" lines are headers). The data window lists the files, ranks them against its
    /// spectrum with AutoFindPeak and MachingRate, and shows one over its spectrum in this window
    /// with ViewRamanLibData.
    /// </summary>
    public partial class Data_RamanLib : DevExpress.XtraEditors.XtraForm
    {
        public struct RamanLibInfo
        {
            public string LibPath;
            public string MaterialName;
            public string WL;
            public string RRUFFID;
        }

        /// <summary>
        /// Peaks within this distance (cm-1) count as the same line.
        /// </summary>
        private const double PeakTolerance = 10.0;
        /// <summary>
        /// A peak is the highest point within this many points on each side and above this
        /// fraction of the spectrum's range; only the MaxPeaks highest are kept.
        /// </summary>
        private const int PeakWindow = 5;
        private const double PeakThreshold = 0.1;
        private const int MaxPeaks = 20;

        public RamanLibInfo[] RamanLibInfoList;
        /// <summary>
        /// True when library files were found; the data window discards the dialog otherwise.
        /// </summary>
        public bool stRamanLib;
        // Peak positions of each library file, found when first needed.
        private double[][] m_LibPeaks;

        public Data_RamanLib()
        {
            InitializeComponent();
            stRamanLib = LoadRamanLib();
        }

        /// <summary>
        /// Takes the RamanLib folder of the program, or the folder the user picks when that one
        /// has no library file.
        /// </summary>
        private bool LoadRamanLib()
        {
            string folder = Path.Combine(MDIMainFrm.startupPath, "RamanLib");
            if (FindLibFiles(folder).Length == 0)
            {
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.Description = "Select the Raman library folder (RRUFF files)";
                if (fd.ShowDialog() != DialogResult.OK) return false;
                folder = fd.SelectedPath;
            }
            string[] files = FindLibFiles(folder);
            if (files.Length == 0)
            {
                MessageBox.Show("No Raman library file in " + folder, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            RamanLibInfoList = new RamanLibInfo[files.Length];
            for (int i = 0; i < files.Length; i++) RamanLibInfoList[i].LibPath = files[i];
            m_LibPeaks = new double[files.Length][];
            return true;
        }

        /// <summary>
        /// The data window reads name, RRUFF ID and laser wavelength from fields 0, 1 and 3 of the
        /// file name, so only names with at least four fields count.
        /// </summary>
        private static string[] FindLibFiles(string folder)
        {
            if (!Directory.Exists(folder)) return new string[0];
            return Directory.GetFiles(folder, "*.txt")
                .Where(f => Path.GetFileName(f).Split(new string[] { "__" }, StringSplitOptions.None).Length >= 4)
                .OrderBy(f => f).ToArray();
        }

        private void ReadLib(int index, out double[] x, out double[] y)
        {
            List<double> lx = new List<double>();
            List<double> ly = new List<double>();
            foreach (string line in File.ReadLines(RamanLibInfoList[index].LibPath))
            {
                if (line.StartsWith("##")) continue;
                string[] v = line.Split(new char[] { ',', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double shift, intensity;
                if (v.Length >= 2 && double.TryParse(v[0], NumberStyles.Float, CultureInfo.InvariantCulture, out shift)
                    && double.TryParse(v[1], NumberStyles.Float, CultureInfo.InvariantCulture, out intensity))
                {
                    lx.Add(shift);
                    ly.Add(intensity);
                }
            }
            x = lx.ToArray();
            y = ly.ToArray();
        }

        /// <summary>
        /// Positions (x values) of the peaks of a spectrum, in ascending order.
        /// </summary>
        public double[] AutoFindPeak(double[] x, double[] y)
        {
            int n = Math.Min(x.Length, y.Length);
            if (n < 3) return new double[0];
            double min = y.Take(n).Min();
            double max = y.Take(n).Max();
            double threshold = min + (max - min) * PeakThreshold;

            List<int> peaks = new List<int>();
            for (int i = 1; i < n - 1; i++)
            {
                if (y[i] <= threshold) continue;
                bool top = true;
                // Of equal neighbours only the first counts, so a flat top gives one peak.
                for (int k = Math.Max(0, i - PeakWindow); k <= Math.Min(n - 1, i + PeakWindow) && top; k++)
                    if (y[k] > y[i] || (y[k] == y[i] && k < i)) top = false;
                if (top) peaks.Add(i);
            }
            return peaks.OrderByDescending(i => y[i]).Take(MaxPeaks).Select(i => x[i]).OrderBy(v => v).ToArray();
        }

        /// <summary>
        /// Match of the target peaks with those of library entry index, 0 to 10: 10 when every
        /// peak of each has a partner within PeakTolerance in the other.
        /// </summary>
        public double MachingRate(double[] tgtPeak, int index)
        {
            if (m_LibPeaks[index] == null)
            {
                double[] x, y;
                ReadLib(index, out x, out y);
                m_LibPeaks[index] = AutoFindPeak(x, y);
            }
            double[] libPeak = m_LibPeaks[index];
            if (tgtPeak.Length == 0 || libPeak.Length == 0) return 0;
            int tgtHit = tgtPeak.Count(t => libPeak.Any(l => Math.Abs(l - t) <= PeakTolerance));
            int libHit = libPeak.Count(l => tgtPeak.Any(t => Math.Abs(l - t) <= PeakTolerance));
            return 10.0 * Math.Sqrt((double)tgtHit / tgtPeak.Length * libHit / libPeak.Length);
        }

        /// <summary>
        /// Draws the library spectrum of the clicked row over the data window's Raman spectrum,
        /// scaled to the same maximum. The row is found by its RRUFF ID when the row index does not
        /// name an entry with that ID.
        /// </summary>
        public void ViewRamanLibData(Data pData, int rowIdx, string RRUFFID)
        {
            int index = rowIdx;
            if (index < 0 || index >= RamanLibInfoList.Length || RamanLibInfoList[index].RRUFFID != RRUFFID)
                index = Array.FindIndex(RamanLibInfoList, r => r.RRUFFID == RRUFFID);
            if (index < 0) return;

            double[] x, y;
            ReadLib(index, out x, out y);
            DataProcessing dp = pData.pDataProcessing;
            int n = Math.Min(dp.RpixelNum, Math.Min(dp.RamanWLArray.Length, dp.plotYArray.Length));
            double sampleMax = n > 0 ? dp.plotYArray.Take(n).Max() : 0;
            double libMax = y.Length > 0 ? y.Max() : 0;
            double scale = (sampleMax > 0 && libMax > 0) ? sampleMax / libMax : 1;

            LibPlot.ClearData();
            LibPlot.PlotXY(x, y.Select(v => v * scale).ToArray());
            SamplePlot.ClearData();
            if (n > 0) SamplePlot.PlotXY(dp.RamanWLArray, dp.plotYArray, 0, n);
            Text = "Raman Library : " + RamanLibInfoList[index].MaterialName + " (" + RamanLibInfoList[index].RRUFFID + ", " + RamanLibInfoList[index].WL + "nm)";
        }

        /// <summary>
        /// The data window keeps this dialog for later matching, so closing only hides it.
        /// </summary>
        private void Data_RamanLib_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
