/*
 * Declares two plain holders for SVID entries: a struct with SVID, value and name strings, and a
 * class that adds an SV string.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using Secs4Net;

namespace ValteVio.CSSMB
{
    public struct SVIDList
    {
        public string SVID { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
    }

    public class SVIDNameTable
    {
        public string SV { get; set; }
        public string SVID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
