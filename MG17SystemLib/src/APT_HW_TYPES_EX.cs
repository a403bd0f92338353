/*
 * Named int codes for hardware types, with every value set explicitly. Members match by number,
 * not by position, so casting an int from the interop calls to this enum gives a name only for
 * values listed here.
 */
namespace MG17SystemLib
{
    public enum APT_HW_TYPES_EX
    {
        USB_BSC001 = 11,
        USB_BSC101 = 12,
        USB_BSC002 = 13,
        USB_BDC001 = 14,
        USB_BPC001 = 15,
        USB_BPC101 = 16,
        USB_BPC002 = 17,
        USB_BNT001 = 18,
        USB_BMS001 = 19,
        USB_BMS002 = 20,
        CARD_SCC101 = 21,
        CARD_DCC101 = 22,
        CARD_PCC101 = 23,
        /// <summary>
        /// Value 44 sits among neighbours numbered 21 to 23; where a member appears in the list has
        /// no effect on its number.
        /// </summary>
        CARD_BCC101 = 44,
        USB_ODC001 = 24,
        USB_OST001 = 25,
        MOD_MST601 = 26,
        MOD_MPZ601 = 27,
        MOD_MNA601 = 28,
        USB_TST001 = 29,
        USB_TPZ001 = 30,
        USB_TDC001 = 31,
        USB_TSG001 = 32,
        USB_TSC001 = 33,
        USB_TNA001 = 34,
        USB_TLS001 = 35,
        USB_TTC001 = 36,
        USB_TQD001 = 38,
        USB_TLD001 = 39,
        USB_TIM001 = 40,
        USB_TCC001 = 41,
        USB_TBD001 = 45,
        USB_LTSXXX = 42,
        USB_L490MZ = 43,
        USB_FW105 = 46,
        USB_MLJ050 = 47,
        USB_MFF10X = 48,
        USB_PPC001 = 49,
        USB_K100CR1 = 50,
    }
}
