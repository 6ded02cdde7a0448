using System;

namespace RandomNumbers_Nordatia_Al_Solreren
{
    public class RandomNumberPicker
    {
        // One generator for every call: a new one each call is seeded from the clock on .NET
        // Framework, so calls made close together would return the same number. The lock keeps
        // calls from several threads from corrupting it.
        private static readonly Random rnd = new Random();

        /// <summary>
        /// Returns min when min equals max; throws when min exceeds max.
        /// </summary>
        public int RandomNumbers(int min,int max)
        {
            lock (rnd)
            {
                return rnd.Next(min,max);
            }
        }
    }
}
