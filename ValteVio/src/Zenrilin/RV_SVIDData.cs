/*
 * Holds one sensor variable's identifiers, its current Value and a TC number; Update sets Value at
 * random from 0 to 2000 and TC from 0 to 1000, each rounded to one decimal.
 */
using System;

namespace ValteVio.Zenrilin
{
    public class RV_SVIDData
    {      
        public string SENSORID { get; set; }
        public string SENSORTYPE { get; set; }
        public string Command { get; set; }
        public string SVID { get; set; }
        public object Value { get; set; }
        public double TC { get; set; }

        /// <summary>
        /// One static generator serves every instance.
        /// </summary>
        private static readonly Random SharedRnd = new System.Random();

        public RV_SVIDData(string name)
        {
            SVID = name;
        }

        public void Update()
        {
            Random r = SharedRnd;
            Value = Math.Round(r.NextDouble() * 2000, 1);
            TC = Math.Round(r.NextDouble() * 1000, 1);
        }
    }
}
