using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace AstroTools
{
    public class ClCoordinateConversion
    {
        // Methods
        public ClCoordinateConversion(double DeclinationDegree, double RightAscensionHours, Epoche Epoche, DateTime TargetDate)
        {
            this.KoCalc(DeclinationDegree, RightAscensionHours, Epoche, TargetDate);
        }

        public ClCoordinateConversion(double DeclinationDegree, double LongitudeGoogle, DateTime TargetDate)
        {
            double RightAscension;
            RightAscension = (180 + LongitudeGoogle) / 15;
            this.KoCalc(DeclinationDegree, RightAscension, Epoche.J2000, TargetDate);
        }

        public ClCoordinateConversion(string DeclinationDegree, string LongitudeGoogle, DateTime TargetDate)
        {
            double DeclinationDeg;
            double RightAscension;
            double LongDeg;
            LongDeg = this.Gms2Decimal(LongitudeGoogle);
            DeclinationDeg = this.Gms2Decimal(DeclinationDegree);
            RightAscension = (180 + LongDeg) / 15;
            this.KoCalc(DeclinationDeg, RightAscension, Epoche.J2000, TargetDate);
        }

        public void KoCalc(double DeclinationDegree, double RightAscensionHours, Epoche Epoche, DateTime TargetDate)
        {
            double dRaCorr;
            TimeSpan span;
            double dDecCorr;
            double DecRad;
            double RaRad;
            double RaRatePerYear;
            double DecRatePerYear;
            double Years;
            DecRad = (DeclinationDegree * Math.PI) / 180;
            RaRad = (RightAscensionHours * Math.PI) / 12;
            RaRatePerYear = 3.0741899999999999;
            DecRatePerYear = 1.33589;
            RaRatePerYear = ((RaRatePerYear * Math.PI) / 12) / 60 / 60;
            DecRatePerYear = ((DecRatePerYear * Math.PI) / 12) / 60 / 60;
            span = TargetDate - new DateTime(2000, 1, 1, 0, 0, 0, 0);
            Years = span.TotalDays / 365.25;
            dRaCorr = (RaRatePerYear * Years) + (((DecRatePerYear * Math.Sin(RaRad)) * Math.Tan(DecRad)) * Years);
            dDecCorr = (DecRatePerYear * Math.Cos(RaRad)) * Years;
            switch (Epoche)
            {
                case Epoche.Current:
                    this.Declination.Current = this.DeDMS(DeclinationDegree);
                    this.Declination.J2000 = this.DeDMS(((DecRad - dDecCorr) * 180) / Math.PI);
                    this.RightAscension.Current = this.RaHMS(RightAscensionHours);
                    this.RightAscension.J2000 = this.RaHMS(((RaRad - dRaCorr) * 12) / Math.PI);
                    break;

                case Epoche.J2000:
                    this.Declination.J2000 = this.DeDMS(DeclinationDegree);
                    this.Declination.Current = this.DeDMS(((DecRad + dDecCorr) * 180) / Math.PI);
                    this.RightAscension.J2000 = this.RaHMS(RightAscensionHours);
                    this.RightAscension.Current = this.RaHMS(((RaRad + dRaCorr) * 12) / Math.PI);
                    break;
            }
        }

        private ArcusDe DeDMS(double DegreeF)
        {
            double Rest;
            double mM;
            ArcusDe Result;
            if (DegreeF >= 0)
            {
                Result.DegreeF = DegreeF;
                Result.Degree = checked((int)Math.Round(Conversion.Int(DegreeF)));
                Rest = (DegreeF - Result.Degree) * 60d;
                Result.Minute = checked((int)Math.Round(Conversion.Int(Rest)));
                Result.Second = (Rest - Result.Minute) * 60d;
                Result.AsString = string.Concat(
                    Conversions.ToString(Result.Degree) + CharGrad,
                    Result.Minute.ToString("00") + CharMinute,
                    Result.Second.ToString("0.0") + CharSekunde);
            }
            else
            {
                Result.DegreeF = DegreeF;
                Result.Degree = checked((int)Math.Round(Math.Ceiling(DegreeF)));
                mM = (Result.Degree - DegreeF) * 60d;
                Result.Minute = checked((int)Math.Round(Conversion.Int(mM)));
                Result.Second = (mM - Result.Minute) * 60d;
                Result.AsString = string.Concat(
                    "-" + Conversions.ToString(Math.Abs(Result.Degree)) + CharGrad,
                    Result.Minute.ToString("00") + CharMinute,
                    Result.Second.ToString("0.0") + CharSekunde);
            }
            return Result;
        }

        private ArcusRa RaHMS(double HourF)
        {
            double Rest;
            ArcusRa Result;
            if (HourF < 0)
            {
                HourF += 24;
            }
            if (HourF >= 24)
            {
                HourF -= 24;
            }
            Result.HourF = HourF;
            Result.Hour = checked((int)Math.Round(Conversion.Int(HourF)));
            Rest = (HourF - Result.Hour) * 60;
            Result.Minute = checked((int)Math.Round(Conversion.Int(Rest)));
            Result.Second = (Rest - Result.Minute) * 60d;
            Result.AsString = string.Concat(
                Conversions.ToString(Result.Hour) + CharStd,
                Result.Minute.ToString("00") + CharMin,
                Result.Second.ToString("0.0") + CharSek);
            Result.LongitudeGoogle = (Result.HourF * 15) + 180;
            if (Result.LongitudeGoogle > 360)
            {
                Result.LongitudeGoogle -= 360;
            }
            if (Result.LongitudeGoogle > 180)
            {
                Result.LongitudeGoogle -= 360;
            }
            return Result;
        }

        private double Gms2Decimal(string Gms)
        {
            double Result;
            int iDeg;
            int iMin;
            float fSek;
            string strTemp;
            int StartMin;
            if (Operators.CompareString(Gms, string.Empty, false) != 0)
            {
                iDeg = 0;
                iMin = 0;
                fSek = 0f;
                StartMin = 1;
                try
                {
                    Gms = Strings.Replace(Gms, " ", "", 1, -1, CompareMethod.Binary);
                    Gms = Strings.Replace(Gms, CharGrad, "deg", 1, -1, CompareMethod.Binary);
                    checked
                    {
                        for (int I = 1; I <= Strings.Len(Gms); I++)
                        {
                            if (Operators.CompareString(Strings.Mid(Gms, I, 3), "deg", false) == 0)
                            {
                                iDeg = (int)Math.Round(Conversion.Val(Strings.Mid(Gms, 1, I - 1)));
                                StartMin = I + 3;
                            }
                            if (Operators.CompareString(Strings.Mid(Gms, I, 1), CharMinute, false) == 0)
                            {
                                iMin = (int)Math.Round(Conversion.Val(Strings.Mid(Gms, StartMin, I - StartMin)));
                                if (Strings.Len(Gms) - 2 - I > 0)
                                {
                                    strTemp = Strings.Mid(Gms, I + 1, (Strings.Len(Gms) - 2) - I);
                                    fSek = (float)Conversion.Val(strTemp);
                                }
                                break;
                            }
                        }
                        Result = (iDeg + (iMin / 60d)) + ((fSek / 60f) / 60f);
                        if (Operators.CompareString(Strings.Mid(Gms, Strings.Len(Gms), 1), "S", false) == 0 | Operators.CompareString(Strings.Mid(Gms, Strings.Len(Gms), 1), "W", false) == 0)
                        {
                            Result = -Result;
                        }
                    }
                }
                catch (Exception)
                {
                    Result = 0;
                }
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        // Fields
        private const string CharGrad = "°";
        private const string CharMinute = "'";
        private const string CharSekunde = "\"";
        private const string CharStd = "h";
        private const string CharMin = "m";
        private const string CharSek = "s";
        public Decl Declination;
        public RightAsc RightAscension;

        // Nested Types
        public enum Epoche
        {
            Current,
            J2000
        }

        public struct ArcusRa
        {
            public double HourF;
            public int Hour;
            public int Minute;
            public double Second;
            public string AsString;
            public double LongitudeGoogle;
        }

        public struct ArcusDe
        {
            public double DegreeF;
            public int Degree;
            public int Minute;
            public double Second;
            public string AsString;
        }

        public struct RightAsc
        {
            public ArcusRa Current;
            public ArcusRa J2000;
        }

        public struct Decl
        {
            public ArcusDe Current;
            public ArcusDe J2000;
        }
    }
}
