/*
 * Keeps the lChanID passed to the constructor; callers may overwrite it later.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_HomeCompleteEvent
  {
    public int lChanID;
    public _DMG17MotorEvents_HomeCompleteEvent(int lChanID)
    {
      this.lChanID = lChanID;
    }
  }
}
