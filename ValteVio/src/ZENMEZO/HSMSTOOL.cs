using DevExpress.Data;
using Secs4Net;

namespace ValteVio.ZENMEZO
{
    // The HSMSTOOL owner form is missing; this holds only what the built files of the module use.
    public class HSMSTOOL
    {
        public static bool viewMessageSECSII;
        public static bool viewMessageHSMS;
        public static bool LogSave;

        public SecsTracer _tracer;

        public struct SECTRACEINIT
        {
        }

        public static RealTimeSource CreateRealTimeSource()
        {
            return new RealTimeSource();
        }
    }
}
