/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_HWResponseEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_HWResponseEventHandler(object sender, _DMG17MotorEvents_HWResponseEvent e);
}
