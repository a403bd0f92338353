namespace ValteVio.CSSMB
{
    // The SMBTOOL owner form is missing; this holds only what the built files of the module use.
    public class SMBTOOL
    {
        public static bool LogSave;
    }
}
