using System;

namespace RandomNumbers_Nordatia_Al_Solreren
{
    public class RandomNumberPicker
    {
        /// <summary>
        /// Returns min when min equals max; throws when min exceeds max.
        /// </summary>
        public int RandomNumbers(int min,int max)
        {
            Random rnd = new Random();
            return rnd.Next(min,max);
        }
    }
}
