/*
 * Rebuilds the cursor and plot lists of the form's spectra, Raman, trend and transient-absorbance
 * graphs from the form and the analysis parameters, and loads the dark and reference spectra that
 * go with each simulated replay sample. During replay, getSimDarkRefData copies into the shared
 * darkArray and refArray. In time-dependent mode it takes the entry the sample points to.
 * Otherwise it takes the single selected dark or reference. It copies only when the source has
 * changed, and reports each result to the UI as read or off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using DevExpress.XtraEditors;

namespace ValteVio
{
    public partial class DataProcessing
    {
        /// <summary>
        /// Each collection is cleared before anything is added, so calling this again rebuilds the
        /// graphs instead of duplicating plots or cursors.
        /// </summary>
        void GraphInit()
        {
            this.pFormData.SpectraGraph.Plots.Clear();
            this.pFormData.SpectraGraph.Cursors.Clear();
            this.pFormData.RamanGraph.Cursors.Clear();
            this.pFormData.TrendGraph.ClearData();
            this.pFormData.TrendGraph.Plots.Clear();
            this.pFormData.TrendGraph.Cursors.Clear();
            this.pFormData.TRAbsGraph.Plots.Clear();
            this.pFormData.TRAbsGraph.Cursors.Clear();

            this.pFormData.SpectraGraph.Cursors.Add(this.pFormData.xyCursor1);
            // Plots are added in array order, with the region, overlay and loaded-file plots after
            // these five.
            this.pFormData.SpectraGraph.Plots.AddRange(new ScatterPlot[] { pFormData.refPlot, pFormData.LoadPlot, pFormData.RawPlot, pFormData.RealPlot, pFormData.darkPlot});
            this.pFormData.TRAbsGraph.Plots.Add(this.pFormData.TRAbsPlot);
            this.pFormData.SpectraGraph.Plots.AddRange(this.pAnalParam.RegionsPlot);
            this.pFormData.TRAbsGraph.Plots.AddRange(this.pAnalParam.TrAbsRegionPlot);
            this.pFormData.SpectraGraph.Cursors.AddRange(this.pAnalParam.TrendsCursor);
            this.pFormData.RamanGraph.Cursors.Add(this.pFormData.xyCursor2);
            this.pFormData.RamanGraph.Cursors.AddRange(this.pAnalParam.RamanCursor.ToArray());
            this.pFormData.TRAbsGraph.Cursors.AddRange(this.pAnalParam.TrAbsCursor);

            // The overlay plots are optional and are skipped while the array is unset.
            if (this.pFormData.SpectralOverlayPlot != null)
            {
                for (int i = 0; i < this.pFormData.SpectralOverlayPlot.Count(); i++)
                    this.pFormData.SpectraGraph.Plots.Add(this.pFormData.SpectralOverlayPlot[i]);
            }

            // Each loaded data entry contributes its own plot to the spectra graph.
            foreach (MDIMainFrm.LoadDataPlot ldp in LoadDataPlot)
            {
                pFormData.SpectraGraph.Plots.Add(ldp.LoadPlot);
            }

            this.pFormData.TrendGraph.Plots.AddRange(this.pAnalParam.TimeTrendPlot);

            //x축 limit 설정
            this.pFormData.TrendxAxis.Range = new Range(0, 180);


            this.pFormData.TrendGraph.Plots.Add(this.pFormData.trendPlot);

            // The replay cursor is bound to the trend plot before it joins the trend graph's
            // cursors.
            this.pFormData.xySimCursor.Plot = (XYPlot)this.pFormData.trendPlot;
            this.pFormData.TrendGraph.Cursors.Add(this.pFormData.xySimCursor);
        }

        public void TIBCORV_SVIDUpdate()
        {
        }

        /// <summary>
        /// Takes the file and sample indices of a replay sample and leaves darkArray and refArray
        /// holding the matching spectra, starting at offset dummyPixel.
        /// </summary>
        public void getSimDarkRefData(int Fileindex, int DataIndex)
        {
            int FileDarkCnt;
            int FileRefCnt;

            // The raw sample stores which dark and reference entries of its file it pairs with.
            FileDarkCnt = MDIMainFrm.m_SimulData[Fileindex].RawDataInfo[DataIndex].DarkIndex;
            FileRefCnt = MDIMainFrm.m_SimulData[Fileindex].RawDataInfo[DataIndex].RefIndex;

            //--- dark data setting ---
            if (m_SimDarkState == SimDarkRefState.TimeDependent)
            {
                if (MDIMainFrm.m_SimulData[Fileindex].DarkDataInfo.Count > 0)
                {
                    // The file and entry are packed into one key, e.g. file 2 with dark entry 5
                    // gives 2005. The array is copied again only when this key differs from the
                    // last one loaded.
                    if (prevSimDarkIndex != (Fileindex * 1000 + FileDarkCnt))
                    {
                        MDIMainFrm.m_SimulData[Fileindex].DarkDataInfo[FileDarkCnt].DataArray.CopyTo(darkArray, dummyPixel);
                        // An array whose sum is zero or less, such as all zeros, is reported as
                        // dark off rather than dark read.
                        if (darkArray.Sum() > 0) FormUIupdate(EnumUIname.DarkRead, false);
                        else FormUIupdate(EnumUIname.DarkOff, false);

                        prevSimDarkIndex = Fileindex * 1000 + FileDarkCnt;
                    }
                }
                else FormUIupdate(EnumUIname.DarkOff, false);
            }
            else
            {
                // In fixed mode the selected dark is copied only after a change is flagged or on
                // the first replay sample. The flag is then cleared, so later samples reuse the
                // array.
                if (bDarkChange || CurSimReadDataCnt == 1)
                {
                    m_SimSelectDark.DataArray.CopyTo(darkArray, dummyPixel);
                    if (darkArray.Sum() > 0) FormUIupdate(EnumUIname.DarkRead, false);
                    else FormUIupdate(EnumUIname.DarkOff, false);

                    bDarkChange = false;
                }
            }

            //--- ref data setting ---
            if (m_SimRefState == SimDarkRefState.TimeDependent)
            {
                // The reference follows the same rules as the dark above, keyed by its own index
                // and tracked in prevSimRefIndex.
                if (MDIMainFrm.m_SimulData[Fileindex].RefDataInfo.Count > 0)
                {
                    if (prevSimRefIndex != (Fileindex * 1000 + FileRefCnt))
                    {
                        MDIMainFrm.m_SimulData[Fileindex].RefDataInfo[FileRefCnt].DataArray.CopyTo(refArray, dummyPixel);
                        if (refArray.Sum() > 0) FormUIupdate(EnumUIname.RefRead, false);
                        else FormUIupdate(EnumUIname.RefOff, false);

                        prevSimRefIndex = Fileindex * 1000 + FileRefCnt;
                    }
                }
                else FormUIupdate(EnumUIname.RefOff, false);
            }
            else
            {
                // The selected reference is copied only after a change or on the first sample, and
                // the flag is reset afterwards.
                if (bRefChange || CurSimReadDataCnt == 1)
                {
                    m_SimSelectRef.DataArray.CopyTo(refArray, dummyPixel);
                    if (refArray.Sum() > 0) FormUIupdate(EnumUIname.RefRead, false);
                    else FormUIupdate(EnumUIname.RefOff, false);

                    bRefChange = false;
                }
            }
        }
    }
}
