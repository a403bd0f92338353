/*
 * Fills one named reading with random numbers. The constructor sets only SVID, and Update redraws
 * Value and TC from a single generator shared by all instances.
 */
using System;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio.Obtavio
{
    public class RV_SVIDData
    {
        public string SENSORID { get; set; }
        public string SENSORTYPE { get; set; }
        public string Command { get; set; }
        public string SVID { get; set; }
        /// <summary>
        /// Null until Update runs, then a boxed double.
        /// </summary>
        public object Value { get; set; }

        public double TC { get; set; }

        /// <summary>
        /// Every instance draws from this one generator, so successive Updates continue a single
        /// sequence.
        /// </summary>
        private static readonly Random SharedRnd = new System.Random();

        public RV_SVIDData(string name)
        {
            SVID = name;            
        }

        public void Update()
        {
            Random Rnd = SharedRnd;
            // Value falls in 0 to 2000 and TC in 0 to 1000, each rounded to one decimal, e.g.
            // 0.4567 * 2000 gives 913.4.
            Value = Math.Round((Rnd.NextDouble() * 2000),1);
            TC = Math.Round((Rnd.NextDouble() * 1000), 1);
        }
    }
}
