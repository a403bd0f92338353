/*
 * Holds one int, lChanID, set as given in a public writable field.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_HWPoweredDownEvent
  {
    public int lChanID;
    public _DMG17MotorEvents_HWPoweredDownEvent(int lChanID)
    {
      this.lChanID = lChanID;
    }
  }
}
