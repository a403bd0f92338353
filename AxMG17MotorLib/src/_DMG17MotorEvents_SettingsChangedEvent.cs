/*
 * Holds the int lFlags as given; no bits are tested or split here.
 */
namespace AxMG17MotorLib
{
  public class _DMG17MotorEvents_SettingsChangedEvent
  {
    public int lFlags;
    public _DMG17MotorEvents_SettingsChangedEvent(int lFlags)
    {
      this.lFlags = lFlags;
    }
  }
}
