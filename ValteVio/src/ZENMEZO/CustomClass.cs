/*
 * Holds SECS message data: a received SecsMessage paired with a delegate that takes a SecsMessage,
 * plus SVID entries carrying an ID, name and value.
 */
namespace ValteVio.ZENMEZO
{
    using Secs4Net;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class RecvMessage
    {
        public SecsMessage Msg { get; set; }

        public Action<SecsMessage> ReplyAction { get; set; }
    }


    /// <summary>
    /// As a struct, it is copied on assignment, so changing a copy leaves the original unchanged.
    /// </summary>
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
