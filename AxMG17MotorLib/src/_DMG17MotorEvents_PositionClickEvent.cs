/*
 * Holds one float, fCurrentPosition, stored unchanged by the constructor in a public field.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_PositionClickEvent
  {
    public float fCurrentPosition;
    public _DMG17MotorEvents_PositionClickEvent(float fCurrentPosition)
    {
      this.fCurrentPosition = fCurrentPosition;
    }
  }
}
