/*
 * Checks the range of RandomNumbers. Also turns off parallel test runs for the whole assembly, so
 * the RalriTor tests' shared PATH, Settings and forms are never used at the same time.
 */
using System;
using RandomNumbers_Nordatia_Al_Solreren;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RandomNumberPickerTests
{
    [Fact]
    public void RandomNumbers_DrawsFromMinUpToMax_GivesMinWhenEqual_ThrowsWhenMinAboveMax()
    {
        RandomNumberPicker picker = new RandomNumberPicker();
        for (int i = 0; i < 200; i++)
        {
            int n = picker.RandomNumbers(-3, 4);
            // All 200 draws from (-3, 4) fall within -3..3, so the upper bound is excluded.
            Assert.InRange(n, -3, 3);
        }
        Assert.Equal(5, picker.RandomNumbers(5, 5));
        Assert.Throws<ArgumentOutOfRangeException>(() => picker.RandomNumbers(6, 5));
    }
}
