/*
 * Checks ClCoordinateConversion with xUnit against precession worked by hand to a fixed target
 * date. Each test builds an object in one of three ways: from decimal Dec degrees and RA hours,
 * from Google Sky decimal degrees, or from Google Sky text. It then asserts the J2000 and current
 * values through their text, their parts and the Google Sky longitude. Further cases cover
 * southern declinations, carrying a position back to J2000, unreadable text and the ±180 longitude
 * wrap.
 */
using System;
using System.Globalization;
using AstroTools;
using Xunit;
using Epoche = AstroTools.ClCoordinateConversion.Epoche;

namespace AstroTools.Tests
{
    // Expected values are worked by hand from KoCalc's rates: 3.07419 s and 1.33589 s of time a year.
    // 2000-01-01 to 2010-01-01 is 3653 days = 10.00137 years, so RA moves 30.746 s and, at RA 0h,
    // Dec moves 1.33589 * 15" * 10.00137 = 200.41" = 3'20.4".
    public class ClCoordinateConversionTests
    {
        /// <summary>
        /// A fixed date rather than today keeps every expected shift the same on each run.
        /// </summary>
        private static readonly DateTime Target = new DateTime(2010, 1, 1);

        public ClCoordinateConversionTests()
        {
            // The invariant culture fixes the decimal point in AsString, so "20.4" never prints as
            // "20,4". xUnit creates a new instance for each test, so this runs before every one.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void J2000_IsPrecessedToTargetDate()
        {
            var c = new ClCoordinateConversion(10, 0, Epoche.J2000, Target);

            Assert.Equal("10°00'0.0\"", c.Declination.J2000.AsString);
            Assert.Equal("10°03'20.4\"", c.Declination.Current.AsString);
            Assert.Equal(10, c.Declination.Current.Degree);
            Assert.Equal(3, c.Declination.Current.Minute);
            // Second keeps the unrounded 200.41" minus 3', while AsString rounds it to one
            // decimal.
            Assert.Equal(20.41, c.Declination.Current.Second, 2);
            Assert.Equal("0h00m30.7s", c.RightAscension.Current.AsString);
            Assert.Equal(30.75, c.RightAscension.Current.Second, 2);
            // 30.746 s of RA is 30.746 * 15 / 3600 = 0.128°, so the longitude is 0.128 - 180 =
            // -179.872.
            Assert.Equal(0.128 - 180, c.RightAscension.Current.LongitudeGoogle, 3);

            // A southern object moves north by the same amount.
            var south = new ClCoordinateConversion(-10, 0, Epoche.J2000, Target);
            // -10° + 200.41" = -9°56'39.59", which prints as 39.6 with the sign on the degree
            // field.
            Assert.Equal("-9°56'39.6\"", south.Declination.Current.AsString);
        }

        [Fact]
        public void Current_IsCarriedBackToJ2000_ByKoCalcOnAnExistingObject()
        {
            // At RA 12h the Dec correction is -200.41", so going back adds it.
            var c = new ClCoordinateConversion(10, 0, Epoche.J2000, Target);
            // The same object is reused, so both frames must be overwritten. Epoche.Current makes
            // the inputs the target-date values.
            c.KoCalc(10, 12, Epoche.Current, Target);

            Assert.Equal("10°00'0.0\"", c.Declination.Current.AsString);
            Assert.Equal("10°03'20.4\"", c.Declination.J2000.AsString);
            Assert.Equal("12h00m0.0s", c.RightAscension.Current.AsString);
            // 12h minus 30.746 s is 11h59m29.254s, which rounds to 29.3.
            Assert.Equal("11h59m29.3s", c.RightAscension.J2000.AsString);
        }

        [Fact]
        public void GoogleSkyDecimalDegrees_AreReadAsJ2000()
        {
            // Longitude -180 plus 180 gives RA 0h, so this is the position from the first test.
            var c = new ClCoordinateConversion(10, -180, Target);

            Assert.Equal(0, c.RightAscension.J2000.HourF);
            Assert.Equal("10°03'20.4\"", c.Declination.Current.AsString);
            Assert.Equal("0h00m30.7s", c.RightAscension.Current.AsString);
        }

        [Fact]
        public void GoogleSkyText_IsReadAsJ2000()
        {
            var c = new ClCoordinateConversion("10°0'0\"N", "180°0'0\"W", Target);

            Assert.Equal("10°00'0.0\"", c.Declination.J2000.AsString);
            Assert.Equal("10°03'20.4\"", c.Declination.Current.AsString);
            Assert.Equal("0h00m30.7s", c.RightAscension.Current.AsString);
        }

        [Fact]
        public void GoogleSkyText_SouthIsNegative_EastPositive_SpacesIgnored()
        {
            // S makes the Dec negative. E keeps 90 positive, and 90 + 180 = 270°, which is 18h.
            var c = new ClCoordinateConversion("41° 16' 9.2\" S", "90°0'0\"E", Target);

            Assert.Equal(-(41 + 16 / 60d + 9.2 / 3600), c.Declination.J2000.DegreeF, 5);
            Assert.Equal(18, c.RightAscension.J2000.HourF, 9);
        }

        [Fact]
        public void GoogleSkyText_EmptyOrUnreadable_CountsAsZero()
        {
            var empty = new ClCoordinateConversion("", "", Target);
            Assert.Equal(0, empty.Declination.J2000.DegreeF);
            // An empty longitude reads as 0, and 0 + 180 = 180° gives RA 12h.
            Assert.Equal(12, empty.RightAscension.J2000.HourF);

            // A degree too large for the whole-degree field cannot be read.
            var unreadable = new ClCoordinateConversion("9999999999°N", "", Target);
            Assert.Equal(0, unreadable.Declination.J2000.DegreeF);
        }

        [Fact]
        public void NegativeDeclination_TextCountsFromTheDegreeTowardZero()
        {
            var c = new ClCoordinateConversion(-16.716116, 0, Epoche.J2000, Target);

            Assert.Equal(-16, c.Declination.J2000.Degree);
            // -16.716116° is 16°42'58.0". Degree truncates toward zero to -16, and the minutes and
            // seconds print unsigned.
            Assert.Equal("-16°42'58.0\"", c.Declination.J2000.AsString);
            // Under one degree, the minus sign stays on a zero degree field.
            Assert.Equal("-0°30'0.0\"", new ClCoordinateConversion(-0.5, 0, Epoche.J2000, Target).Declination.J2000.AsString);
            Assert.Equal("-10°00'0.0\"", new ClCoordinateConversion(-10, 0, Epoche.J2000, Target).Declination.J2000.AsString);
        }

        [Theory]
        [InlineData(18, 90)]
        [InlineData(0, 180)]
        [InlineData(12, 0)]
        public void LongitudeGoogle_WrapsIntoPlusMinus180(double hours, double longitude)
        {
            var c = new ClCoordinateConversion(10, hours, Epoche.J2000, Target);

            // 0h maps to +180, not -180, so the top of the range is the one that is kept.
            Assert.Equal(longitude, c.RightAscension.J2000.LongitudeGoogle, 9);
        }
    }
}
