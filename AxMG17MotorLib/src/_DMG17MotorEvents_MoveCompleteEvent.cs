/*
 * Wraps one int, lChanID, copied from the constructor argument without validation.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_MoveCompleteEvent
  {
    public int lChanID;
    public _DMG17MotorEvents_MoveCompleteEvent(int lChanID)
    {
      this.lChanID = lChanID;
    }
  }
}
