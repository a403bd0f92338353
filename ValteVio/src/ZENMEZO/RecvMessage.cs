/*
 * Pairs a received SECS message with the callback that sends its reply.
 */
using System;
using Secs4Net;



using System.Xml.Serialization;

using System.Timers;

namespace ValteVio.ZENMEZO
{
    public sealed class RecvMessage
    {
        public SecsMessage Msg { get; set; }
        public Action<SecsMessage> ReplyAction { get; set; }
    }


}
