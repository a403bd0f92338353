namespace ValteVio.ZALBEVIA
{
    // The ZalbeviaTool owner form is missing; this holds only what the built files use.
    public class ZalbeviaTool
    {
        public struct EESSensorInfomation
        {
            public string EQPID;
            public SENSOR_DATA[] SENSOR_LIST;
        }

        public struct SENSOR_DATA
        {
            public string SensorID;
            public string Command;
            public string SVID;
            public double Value;
        }
    }
}
