/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_HomeCompleteEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_HomeCompleteEventHandler(object sender, _DMG17MotorEvents_HomeCompleteEvent e);
}
