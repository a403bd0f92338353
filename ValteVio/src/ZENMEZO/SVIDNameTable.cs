/*
 * Plain SVID records holding identifier, name and value text; SVIDList is a struct, so assigning
 * it copies it.
 */
using System.Xml.Serialization;
using Secs4Net;
namespace ValteVio.ZENMEZO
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
