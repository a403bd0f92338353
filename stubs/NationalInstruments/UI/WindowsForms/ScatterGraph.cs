// Stand-in for NI Measurement Studio UI (NationalInstruments.UI.WindowsForms.ScatterGraph),
// written from how ValteVio uses it: an XY graph whose plots are ScatterPlots.
using System.Collections.Generic;

namespace NationalInstruments.UI.WindowsForms
{
    public class ScatterGraph : XYGraph
    {
        public ScatterGraph()
        {
            Plots = new ScatterPlotCollection(this);
        }

        public ScatterPlotCollection Plots { get; }

        public override void ClearData()
        {
            foreach (ScatterPlot p in Plots) p.ClearData();
        }

        internal override IEnumerable<XYPlot> XYPlots
        {
            get
            {
                // A copy, so painting is not disturbed by plots being added meanwhile.
                return Plots != null ? new List<XYPlot>(Plots) : new List<XYPlot>();
            }
        }
    }
}
