/*
 * Prints Vega and the Andromeda galaxy at J2000 and precessed to today. Vega is built from decimal
 * Dec degrees and RA hours marked as J2000. M31 is built from Google Sky text.
 */
using System;
using AstroTools;

namespace AstroTools.Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Vega at J2000 (Dec 38°47'01", RA 18h36m56s), precessed to today.
            var vega = new ClCoordinateConversion(38.7836, 18.6156, ClCoordinateConversion.Epoche.J2000, DateTime.Today);
            Console.WriteLine("Vega J2000: Dec " + vega.Declination.J2000.AsString + "  RA " + vega.RightAscension.J2000.AsString);
            Console.WriteLine("Vega today: Dec " + vega.Declination.Current.AsString + "  RA " + vega.RightAscension.Current.AsString);

            // The Andromeda galaxy as Google Sky shows it.
            var m31 = new ClCoordinateConversion("41°16'9.2\"N", "169°19'20.0\"W", DateTime.Today);
            Console.WriteLine("M31 J2000:  Dec " + m31.Declination.J2000.AsString + "  RA " + m31.RightAscension.J2000.AsString);
            // The Google Sky longitude is RA in degrees minus 180, so RA 18h prints as 90.0000.
            Console.WriteLine("M31 today:  Dec " + m31.Declination.Current.AsString + "  RA " + m31.RightAscension.Current.AsString
                + "  Google Sky longitude " + m31.RightAscension.Current.LongitudeGoogle.ToString("0.0000"));
        }
    }
}
