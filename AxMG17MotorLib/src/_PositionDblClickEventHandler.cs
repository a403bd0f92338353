/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_PositionDblClickEvent
 * argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_PositionDblClickEventHandler(object sender, _DMG17MotorEvents_PositionDblClickEvent e);
}
