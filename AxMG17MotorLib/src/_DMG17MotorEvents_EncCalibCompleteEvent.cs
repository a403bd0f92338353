/*
 * Holds one int, lChanID, stored unchanged by the constructor without checks.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_EncCalibCompleteEvent
  {
    public int lChanID;
    public _DMG17MotorEvents_EncCalibCompleteEvent(int lChanID)
    {
      this.lChanID = lChanID;
    }
  }
}
