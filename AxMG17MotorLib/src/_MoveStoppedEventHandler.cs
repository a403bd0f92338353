/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_MoveStoppedEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_MoveStoppedEventHandler(object sender, _DMG17MotorEvents_MoveStoppedEvent e);
}
