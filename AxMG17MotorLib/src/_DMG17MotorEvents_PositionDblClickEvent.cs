/*
 * Wraps a float, fCurrentPosition, set from the constructor argument with no range checks.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_PositionDblClickEvent
  {
    public float fCurrentPosition;
    public _DMG17MotorEvents_PositionDblClickEvent(float fCurrentPosition)
    {
      this.fCurrentPosition = fCurrentPosition;
    }
  }
}
