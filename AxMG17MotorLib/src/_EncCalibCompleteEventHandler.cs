/*
 * Handler signature taking an object sender and a _DMG17MotorEvents_EncCalibCompleteEvent
 * argument.
 */
namespace AxMG17MotorLib
{
  public delegate void _DMG17MotorEvents_EncCalibCompleteEventHandler(object sender, _DMG17MotorEvents_EncCalibCompleteEvent e);
}
