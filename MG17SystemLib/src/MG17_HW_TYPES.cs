/*
 * Eight named int codes, 1 to 8, for hardware types.
 */
namespace MG17SystemLib
{
    public enum MG17_HW_TYPES
    {
        USB_CHOPPER = 1,
        USB_PZMOTOR = 2,
        USB_QUAD = 3,
        USB_TEC = 4,
        USB_LASER = 5,
        USB_STEPPER_DRIVE = 6,
        USB_PIEZO_DRIVE = 7,
        USB_NANOTRAK = 8,
    }
}
