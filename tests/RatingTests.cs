/*
 * These tests pin down the averaging done by Rating and the text settings of RatingDC, which its
 * State string and its Properties collection both expose and keep in step.
 */
using Xunit;

namespace EPiServer.Samples
{
    public class RatingTests
    {
        [Fact]
        public void AverageIsZeroBeforeAnyRatingThenWholeTotalOverCount()
        {
            Rating rating = new Rating();
            Assert.Equal(0, rating.Average);

            rating.Rate(4);
            rating.Rate(2);
            rating.Rate(2);
            // The total is 4 + 2 + 2 = 8 over 3 ratings, which is about 2.67, and the test expects
            // 2, so the fraction is dropped.
            Assert.Equal(2, rating.Average);
        }

        [Fact]
        public void TextsAreConfiguredThroughStateAndProperties()
        {
            RatingDC content = new RatingDC();
            Assert.Equal("Rate this page|Average rating is {0}", content.State);

            content.State = "a|b";
            Assert.Equal("a", content.InstructionText);
            Assert.Equal("b", content.PostRateText);

            // Setting a property value changes what State returns afterwards, with the untouched
            // instruction text kept in front of the pipe.
            content.Properties["Post Rate Text"].Value = "c";
            Assert.Equal("a|c", content.State);
        }
    }
}
