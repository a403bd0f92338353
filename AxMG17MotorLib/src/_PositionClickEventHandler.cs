/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_PositionClickEvent argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_PositionClickEventHandler(object sender, _DMG17MotorEvents_PositionClickEvent e);
}
