/*
 * Holds a named SVID whose Update sets Value to a random number from 0 to 2000 and TC to one from
 * 0 to 1000, each rounded to one decimal, using one Random shared by all instances.
 */
using System;
namespace ValteVio.TibRV
{
    public class RV_SVIDData
    {
        public string SVID { get; set; }
        public object Value { get; set; }
        public double TC { get; set; }
        private static readonly Random SharedRnd = new System.Random();
        public RV_SVIDData(string name)
        {
            SVID = name;
        }
        public void Update()
        {
            Random rand = SharedRnd;
            Value = Math.Round(rand.NextDouble() * 2000, 1);
            TC = Math.Round(rand.NextDouble() * 1000, 1);
        }
    }
}
