/*
 * Checks that calling the event sink built on a control raises that control's events, with the
 * serial number in the event arguments and the control itself as sender.
 */
using AxMG17SystemLib;
using Xunit;

namespace ValteVio.Tests
{
    public class InteropTests
    {
        [Fact]
        public void SystemControlEventReachesHandlerThroughMulticaster()
        {
            var control = new AxMG17System();
            int added = 0, removed = 0;
            control.HWUnitAdded += (s, e) => added = e.lSerialNum;
            // The sender is checked inside the handler, so a wrong sender throws out of the sink
            // call.
            control.HWUnitRemoved += (s, e) => { removed = e.lSerialNum; Assert.Same(control, s); };
            var sink = new AxMG17SystemEventMulticaster(control);
            sink.HWUnitAdded(83812345);
            sink.HWUnitRemoved(83812346);
            Assert.Equal(83812345, added);
            Assert.Equal(83812346, removed);
        }
    }
}
