// Stand-in for Secs4Net (SECS-II messages): written from how ValteVio uses it. ValteVio keeps
// received messages (ZENMEZO/RecvMessage.cs) and logs them as SML text (ZENMEZO/FormLog.cs,
// SecsMessage.ToSML()); the HSMS connection itself lives in code that is not in the repository.
using System.Text;

namespace Secs4Net
{
    /// <summary>
    /// One SECS-II message: stream, function, W-bit, an optional name and an optional item tree.
    /// </summary>
    public sealed class SecsMessage
    {
        private readonly byte s;
        private readonly byte f;
        private readonly bool replyExpected;
        private readonly string name;
        private readonly Item item;

        public SecsMessage(byte s, byte f, bool replyExpected = true, string name = null, Item item = null)
        {
            this.s = s;
            this.f = f;
            this.replyExpected = replyExpected;
            this.name = name;
            this.item = item;
        }

        /// <summary>
        /// SML text, e.g.
        /// <code>
        /// Establish:'S1F13' W
        /// &lt;L [2]
        ///   &lt;A [6] "MDLN01"&gt;
        ///   &lt;A [3] "1.0"&gt;
        /// &gt;
        /// .
        /// </code>
        /// </summary>
        public string ToSML()
        {
            StringBuilder sml = new StringBuilder();
            if (!string.IsNullOrEmpty(name))
                sml.Append(name).Append(':');
            sml.Append("'S").Append(s).Append('F').Append(f).Append('\'');
            if (replyExpected)
                sml.Append(" W");
            sml.AppendLine();
            if (item != null)
                item.WriteSml(sml, 0);
            sml.Append('.');
            return sml.ToString();
        }

        public override string ToString()
        {
            return ToSML();
        }
    }
}
