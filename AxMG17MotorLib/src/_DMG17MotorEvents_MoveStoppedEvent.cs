/*
 * Stores a single int, lChanID, exactly as the constructor receives it.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_MoveStoppedEvent
  {
    public int lChanID;
    public _DMG17MotorEvents_MoveStoppedEvent(int lChanID)
    {
      this.lChanID = lChanID;
    }
  }
}
