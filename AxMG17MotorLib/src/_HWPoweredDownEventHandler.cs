/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_HWPoweredDownEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_HWPoweredDownEventHandler(object sender, _DMG17MotorEvents_HWPoweredDownEvent e);
}
