// Stand-in for Secs4Net (tracing): written from how ValteVio uses it. ZENMEZO/FormLog.cs derives
// a logger from SecsTracer and overrides every method; the connection that calls them is in code
// that is not in the repository. The base class writes to System.Diagnostics.Trace.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Secs4Net
{
    public class SecsTracer
    {
        public virtual void TraceMessageIn(SecsMessage msg, int systembyte)
        {
            Trace.WriteLine($"[SECS-II IN] [0x{systembyte:X8}] {msg.ToSML()}");
        }

        public virtual void TraceMessageOut(SecsMessage msg, int systembyte)
        {
            Trace.WriteLine($"[SECS-II OUT] [0x{systembyte:X8}] {msg.ToSML()}");
        }

        /// <summary>
        /// Raw HSMS bytes as received: 4-byte length, 10-byte header, then the message body.
        /// </summary>
        public virtual void TraceHSMSDataIn(IList<ArraySegment<byte>> buffer)
        {
            Trace.WriteLine("[HSMS IN] " + BitConverter.ToString(buffer.SelectMany(segment => segment).ToArray()));
        }

        public virtual void TraceHSMSDataOut(IList<ArraySegment<byte>> buffer)
        {
            Trace.WriteLine("[HSMS OUT] " + BitConverter.ToString(buffer.SelectMany(segment => segment).ToArray()));
        }

        public virtual void TraceInfo(string msg)
        {
            Trace.TraceInformation(msg);
        }

        public virtual void TraceWarning(string msg)
        {
            Trace.TraceWarning(msg);
        }

        public virtual void TraceError(string msg)
        {
            Trace.TraceError(msg);
        }
    }
}
