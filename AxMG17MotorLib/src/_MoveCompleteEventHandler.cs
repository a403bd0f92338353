/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_MoveCompleteEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_MoveCompleteEventHandler(object sender, _DMG17MotorEvents_MoveCompleteEvent e);
}
