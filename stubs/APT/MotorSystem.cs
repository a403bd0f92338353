// Stand-in for the Thorlabs APT system ActiveX control (MG17SystemLib._DMG17System) where there is
// no COM to create it (Mono): written from how ValteVio uses it through the AxMG17System wrapper
// (LensController/MRStage.cs starts it). A device, so a plain stand-in; no controller is ever
// unplugged, so it raises no event.
using MG17SystemLib;

namespace APT
{
    public class MotorSystem : ControlProxy
    {
        private MotorSystem() : base(typeof(_DMG17System))
        {
        }

        public static _DMG17System Create()
        {
            return (_DMG17System)new MotorSystem().GetTransparentProxy();
        }

        public int StartCtrl()
        {
            return 0;
        }
    }
}
