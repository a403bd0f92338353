/*
 * Declares the named value sets for motion, rotation, solenoid, stage, stop, limit and trigger
 * settings; each set starts at 1, so an unset value of 0 matches no named member.
 */
namespace MG17MotorLib
{

    public enum MOVEJOGDIR
    {
        JOG_FWD = 1,
        /// <summary>
        /// Takes the implied next value, so JOG_REV is 2.
        /// </summary>
        JOG_REV,
    }

    public enum MOVEVELDIR
    {
        MOVE_FWD = 1,
        MOVE_REV,
    }

    public enum ROTMOVEMODE
    {
        ROT_MOVE_POS = 1,
        ROT_MOVE_NEG,
        /// <summary>
        /// ROT_MOVE_SHORT gets 3 by counting on from ROT_MOVE_POS at 1.
        /// </summary>
        ROT_MOVE_SHORT,
    }

    public enum ROTPOSDISPMODE
    {
        ROT_POSDISP_360 = 1,
        ROT_POSDISP_TOTAL,
    }

    public enum SOLOPERATINGMODE
    {
        SOLENOID_MANUAL = 1,
        SOLENOID_SINGLE,
        SOLENOID_AUTO,
        SOLENOID_TRIGGER,
    }

    public enum SOLOUTPUTSTATE
    {
        OUTPUTSTATE_ON = 1,
        OUTPUTSTATE_OFF,
    }

    public enum STAGEAXIS
    {
        AXIS_UNKNOWN = 1,
        AXIS_SINGLE,
        AXIS_ROTARY,
        /// <summary>
        /// Numbering restarts at 16 here, so AXIS_Y through AXIS_YAW are 17 to 21, and 4 to 15 are
        /// unnamed.
        /// </summary>
        AXIS_X = 16,
        AXIS_Y,
        AXIS_Z,
        AXIS_PITCH,
        AXIS_ROLL,
        AXIS_YAW,
    }

    public enum STAGETYPE
    {
        TYPE_UNKNOWN = 1,
        TYPE_17APT600R,
        TYPE_17APT600L,
        /// <summary>
        /// From here groups begin at multiples of 16, each later member adding one: TYPE_NST25 is
        /// 33 and TYPE_DRV114 is 69.
        /// </summary>
        TYPE_NANOMAX300 = 16,
        TYPE_NST150 = 32,
        TYPE_NST25,
        TYPE_NST50,
        TYPE_NST75,
        TYPE_NST100,
        TYPE_NANOMAX600_DRV001 = 48,
        TYPE_DRV005 = 64,
        TYPE_DRV006,
        TYPE_DRV013,
        TYPE_DRV014,
        TYPE_DRV113,
        TYPE_DRV114,
        TYPE_AMR101 = 80,
        TYPE_ZST6 = 96,
        TYPE_ZST13,
        TYPE_ZST25,
        TYPE_Z606,
        TYPE_Z612,
        TYPE_Z625,
        TYPE_07EAS503 = 112,
        TYPE_07EAS504,
    }

    public enum STAGEUNITS
    {
        UNITS_MM = 1,
        UNITS_DEG,
    }

    public enum STOPMODE
    {
        STOP_IMMEDIATE = 1,
        STOP_PROFILED,
    }

    public enum SWLIMITMODE
    {
        SWLIMIT_IGNORE = 1,
        SWLIMIT_IMMEDIATESTOP,
        SWLIMIT_PROFILEDSTOP,
    }

    public enum TRIGMODE
    {
        TRIGMODE_DISABLED = 1,
        TRIGMODE_IN,
        TRIGMODE_INOUT,
        /// <summary>
        /// TRIGMODE_OUT is 4, after TRIGMODE_INOUT at 3.
        /// </summary>
        TRIGMODE_OUT,
    }

    public enum TRIGMOVE
    {
        TRIGMOVE_REL = 1,
        TRIGMOVE_ABS,
        TRIGMOVE_HOME,
    }
}
