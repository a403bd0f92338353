/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_SettingsChangedEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_SettingsChangedEventHandler(object sender, _DMG17MotorEvents_SettingsChangedEvent e);
}
