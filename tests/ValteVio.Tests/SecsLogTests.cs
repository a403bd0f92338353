using System;
using System.Windows.Forms;
using Secs4Net;
using ValteVio.ZENMEZO;
using Xunit;

namespace ValteVio.Tests
{
    [Collection("Program")]
    public class SecsLogTests
    {
        private readonly ProgramFixture app;
        public SecsLogTests(ProgramFixture app) { this.app = app; }

        /// <summary>
        /// The host link's log view writes a traced message as SML and decodes the header of a
        /// traced HSMS packet (length prefix, session 1, W-bit with stream 1, function 13, system bytes 42).
        /// </summary>
        [Fact]
        public void LogViewWritesMessageAsSmlAndDecodesHsmsHeader()
        {
            bool view = HSMSTOOL.viewMessageSECSII;
            string text = app.Ui(() =>
            {
                using (FormLog log = new FormLog())
                {
                    _ = log.Handle;
                    HSMSTOOL.viewMessageSECSII = true;
                    try
                    {
                        log.Logger.TraceMessageIn(new SecsMessage(1, 13, true, "Establish", Item.L(Item.A("MDLN01"), Item.U2(1, 300))), 42);
                        log.Logger.TraceHSMSDataIn(new[] { new ArraySegment<byte>(new byte[] { 0, 0, 0, 10, 0, 1, 0x81, 13, 0, 0 }), new ArraySegment<byte>(new byte[] { 0, 0, 0, 42 }) });
                    }
                    finally { HSMSTOOL.viewMessageSECSII = view; }
                    return Gui.Get<RichTextBox>(log, "richTextBox1").Text;
                }
            });
            Assert.Contains("[SEC-II:IN] Message : [0x0000002A] Establish:'S1F13' W\n<L [2]\n  <A [6] \"MDLN01\">\n  <U2 [2] 1 300>\n>\n.\n", text.Replace("\r\n", "\n"));
            Assert.Contains("[HSMS:IN] S1F13, DeviceID = 1, WBit = 1, SystemByte = 0000002A\n", text);
        }
    }
}
