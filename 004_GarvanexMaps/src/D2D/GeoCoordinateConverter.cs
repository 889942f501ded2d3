/*
 * Turns text into a GeoCoordinate and back. ConvertFrom splits on a comma, parses both halves with
 * the invariant culture and checks the degree ranges. ConvertTo writes latitude then longitude in
 * the same form, with at most six decimals, so its text parses back.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Garvanex.D2D
{
    /// <summary>
    /// The text form of a coordinate, as a property grid edits it: "latitude, longitude" in
    /// degrees, with a point as the decimal separator whatever the culture.
    /// </summary>
    public class GeoCoordinateConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            // Exactly two parts are allowed, so text with comma decimals such as "52,1, 4,3"
            // splits into four parts and is rejected.
            string[] parts = text.Split(',');
            double latitude;
            double longitude;
            // For example, "91, 10" fails because 91 exceeds 90, while "-33.9, 151.2" passes.
            if (parts.Length != 2
                || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
                || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "\"{0}\" is not a \"latitude, longitude\" pair in degrees.", text));
            }

            // The constructor takes longitude first, the reverse of the order in the text.
            return new GeoCoordinate(longitude, latitude);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is GeoCoordinate)
            {
                var coordinate = (GeoCoordinate)value;
                // Trailing zeros are dropped, so a latitude of 52.5 prints as "52.5".
                return string.Format(CultureInfo.InvariantCulture, "{0:0.######}, {1:0.######}", coordinate.Latitude, coordinate.Longitude);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
