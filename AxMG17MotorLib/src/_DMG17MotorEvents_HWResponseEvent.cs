/*
 * Holds lHWCode and lMsgIdent as public writable ints, stored in constructor argument order.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_HWResponseEvent
  {
    public int lHWCode;
    public int lMsgIdent;
    public _DMG17MotorEvents_HWResponseEvent(int lHWCode, int lMsgIdent)
    {
      this.lHWCode = lHWCode;
      this.lMsgIdent = lMsgIdent;
    }
  }
}
