/*
 * Prints three sample draws: a small range, a range that spans zero, and equal bounds.
 */
using System;
using RandomNumbers_Nordatia_Al_Solreren;

class Program
{
    static void Main()
    {
        RandomNumberPicker picker = new RandomNumberPicker();
        Console.WriteLine("RandomNumbers(1, 7) = " + picker.RandomNumbers(1, 7));
        Console.WriteLine("RandomNumbers(-50, 50) = " + picker.RandomNumbers(-50, 50));
        // The tests expect equal bounds to return that bound.
        Console.WriteLine("RandomNumbers(4, 4) = " + picker.RandomNumbers(4, 4));
    }
}
