/*
 * Converts values between metric units and the display units of the one measurement system chosen
 * at construction, and supplies the matching localized unit names from the resource strings. Each
 * conversion method branches on that system, returns the value unchanged for Metric, and otherwise
 * calls static conversions on UnitsConverter for the systems it handles. The object overloads turn
 * null or DBNull into 0 and parse other values with the invariant culture before taking the double
 * path. The string-driven members parse a unit name, skip "-" and unrecognised names, and pass
 * typed units to the UnitsConverter instance built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Jalterex.Globalization
{
    /// <summary>
    /// The idea is to have a centralized place with relevant
    /// unit conversion and formattin.
    /// </summary>
    public class DisplayUnitsConverter
    {
        #region Private Members

        /// <summary>
        /// Fixed at construction, and every conversion and unit-name member branches on it, so one
        /// instance serves exactly one display system.
        /// </summary>
        private MeasurementSystem measurementSystem;
        /// <summary>
        /// Shared by all instances and filled once by the static constructor; it maps a unit to the
        /// resource key whose string LocalizedUnitsStringFromUnits returns.
        /// </summary>
        private static Dictionary<Units, string> localizedUnitNameKeys;
        /// <summary>
        /// Created in the constructor and used by the typed and string-driven conversions; the
        /// UnitsConverter property exposes it.
        /// </summary>
        private UnitsConverter unitsConverter;

        #endregion //Private Members

        /// <summary>
        /// Runs once before the type is first used. Only eight units get keys, so looking up any
        /// other unit makes the dictionary indexer in LocalizedUnitsStringFromUnits throw
        /// KeyNotFoundException.
        /// </summary>
        static DisplayUnitsConverter()
        {
            localizedUnitNameKeys = new Dictionary<Units, String>();
            localizedUnitNameKeys[Units.Gal] = "GallonAbbreviation";
            localizedUnitNameKeys[Units.Km] = "Km";
            localizedUnitNameKeys[Units.Kmph] = "kmph";
            localizedUnitNameKeys[Units.L] = "LiterAbbreviation";
            localizedUnitNameKeys[Units.Lp100km] = "LitersPer100KmAbbreviation";
            localizedUnitNameKeys[Units.Mi] = "mi";
            localizedUnitNameKeys[Units.Mpg] = "MilesPerGallonAbbreviation";
            localizedUnitNameKeys[Units.Mph] = "miph";
        }

        #region Construction

        public DisplayUnitsConverter(MeasurementSystem measurementSystem)
        {
            this.measurementSystem = measurementSystem;
            // Metric is passed as the first system, matching the metric inputs (km, litres, litres
            // per 100 km) that the other members take.
            unitsConverter = new UnitsConverter(MeasurementSystem.Metric, this.measurementSystem);
        }
        #endregion //Construction

        #region Distance

        #region Distance Units
        public double DisplayUnitsFromKm(object km)
        {
            if (km != null && km != System.DBNull.Value)
                return DisplayUnitsFromKm(Convert.ToDouble(km, CultureInfo.InvariantCulture));
            else
                return 0;
        }

        public double DisplayUnitsFromKm(double km)
        {
            if (measurementSystem == MeasurementSystem.Imperial)
            {
                return UnitsConverter.MiFromKm(km);
            }
            return km;
        }

        public double KmFromDisplayUnits(double du)
        {
            if (measurementSystem == MeasurementSystem.Imperial)
            {
                return UnitsConverter.KmFromMi(du);
            }
            return du;
        }

        #region Formatting

        public string FormatDistanceUnits(string format)
        {
            // Returns format untouched unless it holds the exact token "{0}" and no "{1}", so
            // string.Format never meets a second placeholder with only one argument. For example,
            // "Range ({0})" gets the distance unit string, while "{0:N1}" does not contain "{0}"
            // and comes back as is. A null format throws NullReferenceException at Contains.
            if (!format.Contains("{0}") || format.Contains("{1}"))
            {
                return format;
            }
            return string.Format(format, DistanceUnits);
        }

        /// <summary>
        /// Read from Properties.Resources on each call, so the text comes from the resource lookup
        /// rather than a fixed literal.
        /// </summary>
        public string DistanceUnits
        {
            get
            {
                if (measurementSystem == MeasurementSystem.Imperial)
                {
                    return Properties.Resources.mi;
                }
                else if (measurementSystem == MeasurementSystem.ImperialUS)
                {
                    return Properties.Resources.Km;
                }
                else
                {
                    return Properties.Resources.Km;
                }
            }
        }
        #endregion //Formatting

        #endregion //Distance Units

        #region Speed

        public string FormatSpeedUnits(string format)
        {
            // Same guard as FormatDistanceUnits, here filling {0} with SpeedUnits.
            if (!format.Contains("{0}") || format.Contains("{1}"))
            {
                return format;
            }
            return string.Format(format, SpeedUnits);
        }

        public string SpeedUnits
        {
            get
            {
                if (measurementSystem == MeasurementSystem.Imperial)
                {
                    return Properties.Resources.miph;
                }
                else if (measurementSystem == MeasurementSystem.ImperialUS)
                {
                    return Properties.Resources.kmph;
                }
                else
                {
                    return Properties.Resources.kmph;
                }
            }
        }
        #endregion //Speed

        #endregion //Distance    
        
        #region Volume

        #region Volume units

        public string FormatVolumeUnits(string format)
        {
            // Same guard as the other Format methods, filling {0} with VolumeUnits.
            if (!format.Contains("{0}") || format.Contains("{1}"))
            {
                return format;
            }
            return string.Format(format, VolumeUnits);
        }

        public string VolumeUnits
        {
            get
            {
                // Both imperial systems share the gallon abbreviation; the numbers differ only
                // because DisplayUnitsFromL calls the _US conversion for ImperialUS.
                if (measurementSystem == MeasurementSystem.Imperial || measurementSystem == MeasurementSystem.ImperialUS)
                {
                    return Properties.Resources.GallonAbbreviation;
                }
                else
                {
                    return Properties.Resources.LiterAbbreviation;
                }
            }
        }

        public double DisplayUnitsFromL(object l)
        {
            // Same null and DBNull handling as the km overload: both yield 0.
            if (l != null && l != System.DBNull.Value)
                return DisplayUnitsFromL(Convert.ToDouble(l, CultureInfo.InvariantCulture));
            else
                return 0;
        }

        public double DisplayUnitsFromL(double l)
        {
            // Imperial and ImperialUS call separate gallon conversions, and any other system keeps
            // the litres as given.
            if (measurementSystem == MeasurementSystem.Imperial)
                return UnitsConverter.GalFromL(l);
            else if (measurementSystem == MeasurementSystem.ImperialUS)
                return UnitsConverter.GalFromL_US(l);
            else
                return l;
        }

        public double LFromDisplayUnits(double du)
        {
            // Mirrors DisplayUnitsFromL branch for branch, turning display gallons back into
            // litres.
            if (measurementSystem == MeasurementSystem.Imperial)
                return UnitsConverter.LFromGal(du);
            else if (measurementSystem == MeasurementSystem.ImperialUS)
                return UnitsConverter.LFromGal_US(du);
            else
                return du;
        }
        #endregion //Volume units

        #region Fuel efficiency

        public double DisplayUnitsFromLp100Km(object lp100Km)
        {
            if (lp100Km != null && lp100Km != System.DBNull.Value)
                return DisplayUnitsFromLp100Km(Convert.ToDouble(lp100Km, CultureInfo.InvariantCulture));
            else
                return 0;
        }

        public double DisplayUnitsFromLp100Km(double lp100Km)
        {
            // Metric keeps the litres-per-100-km figure; the two imperial systems convert it
            // through their own UnitsConverter methods.
            if (measurementSystem == MeasurementSystem.Imperial)
                return UnitsConverter.MpgFromLp100Km(lp100Km);
            else if (measurementSystem == MeasurementSystem.ImperialUS)
                return UnitsConverter.MpgFromLp100Km_US(lp100Km);
            else
                return lp100Km;
        }

        public double Lp100KmFromDisplayUnits(double du)
        {
            if (measurementSystem == MeasurementSystem.Imperial)
                return UnitsConverter.Lp100KmFromMpg(du);
            else if (measurementSystem == MeasurementSystem.ImperialUS)
                return UnitsConverter.Lp100KmFromMpg_US(du);
            else
                return du;
        }

        #region Formatting

        public string FormatFuelEfficiencyUnits(string format)
        {
            // Same guard as the other Format methods, filling {0} with FuelEfficiencyUnits.
            if (!format.Contains("{0}") || format.Contains("{1}"))
            {
                return format;
            }
            return string.Format(format, FuelEfficiencyUnits);
        }

        public string FuelEfficiencyUnits
        {
            get
            {
                if (measurementSystem == MeasurementSystem.Imperial)
                {
                    return Properties.Resources.MilesPerGallonAbbreviation;
                }
                else if (measurementSystem == MeasurementSystem.ImperialUS)
                {
                    return Properties.Resources.KilometersPerGallonAbbreviation;
                }
                else
                {
                    return Properties.Resources.LitersPer100KmAbbreviation;
                }
            }
        }
        #endregion //Formatting

        #endregion //Fuel efficiency

        #endregion //Volume

        #region TypedPrimitives

        /// <summary>
        /// Provides Advanced functionality , which automatically converts from/to Metric,
        /// Imperial or MetricUS values
        /// </summary>
        public UnitsConverter UnitsConverter
        {
            get
            {
                return unitsConverter;
            }
        }

        public double DisplayUnitsFrom(Units sourceUnits, double source)
        {
            double retvakue;
            // When TryConvert reports failure, the input comes back unchanged, so callers cannot
            // tell a failed conversion from a no-op.
            if (unitsConverter.TryConvert(sourceUnits, source, out retvakue))
            {
                return retvakue;
            }
            return source;
        }

        public double DisplayUnitsFrom(string sourceUnitsString, double source)
        {
            Units sourceUnits;
            double retvakue = source;
            // Conversion is tried only when the name is not "-", the system is not Metric, and the
            // name parses. Otherwise, and also when it parses to Units.None, source is returned as
            // given. A null name throws at Equals.
            if (
                !sourceUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) &&
                    measurementSystem != MeasurementSystem.Metric && 
                    UnitsConverter.TryParseUnits(sourceUnitsString, out sourceUnits))
            {
                if (sourceUnits == Units.None)
                {
                    return retvakue;
                }
                retvakue = DisplayUnitsFrom(sourceUnits, source);
            }
            return retvakue;
        }

        public double FromDisplayUnits(double source, Units destinationUnits)
        {
            double retvakue;
            // The value-first TryConvert overload targets destinationUnits; a false result returns
            // source unchanged.
            if (unitsConverter.TryConvert(source, destinationUnits, out retvakue))
            {
                return retvakue;
            }
            return source;
        }

        public double FromDisplayUnits(double source, string destinationUnitsString)
        {
            Units destinationUnits;
            double retvakue = source;
            // Same gating as DisplayUnitsFrom(string, double): "-", Metric, an unparsed name or
            // Units.None all leave source as given.
            if (
                !destinationUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) &&
                    measurementSystem != MeasurementSystem.Metric &&
                    UnitsConverter.TryParseUnits(destinationUnitsString, out destinationUnits))
            {
                if (destinationUnits == Units.None)
                {
                    return retvakue;
                }
                retvakue = FromDisplayUnits(source, destinationUnits);
            }
            return retvakue;
        }

        public string LocalizedUnitsStringFromUnits(Units units)
        {
            // Two lookups: the dictionary gives a resource key, then ResourceManager.GetString
            // resolves it for the current UI culture and returns null when no resource has that
            // key.
            return Properties.Resources.ResourceManager.GetString(localizedUnitNameKeys[units]);
        }

        public string DisplayLocalizedUnitsStringFromMetricUnitsString(string metricUnitsString)
        {
            // Starts as the input so that "-", unparsed names and units with no destination fall
            // back to the caller's own string.
            string locUnitName = metricUnitsString;
            Units metricUnits;

            // Unlike the two string-driven conversions, this does not skip Metric, so a metric
            // instance still looks up a destination unit and returns its localized name.
            if (
                !metricUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) &&
                    UnitsConverter.TryParseUnits(metricUnitsString, out metricUnits))
            {

                Units displayUnits = unitsConverter.FindDestinationUnits(metricUnits);
                if (displayUnits != Units.None)
                {
                    locUnitName = LocalizedUnitsStringFromUnits(displayUnits);
                }
            }
            return locUnitName;
        }

        #endregion //TypedPrimitives
    }
}
