/*
 * WPF binding converters that move values between the form a view displays and the form its source
 * holds: a contrasting text colour for a background, bytes as two-digit hex or as percentages,
 * percentages as normalised fractions, degrees or bytes, enum and double values as checked states,
 * and RGB colours as CMYK or HSV. No class has fields, so one instance can serve any number of
 * bindings. The parsing converters read their input through ToString, so strings and boxed numbers
 * are both accepted, and most return a fixed default rather than throwing when parsing fails. The
 * colour-space converters work in one direction only.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;
using ColourChimp.Classes;

namespace ColourChimp
{
    #region Value Converters



    #region BackgroundColorToReadableForegroundColorConverter
    /// <summary>
    /// Converter to get a readable foreground colour based on a supplied background colour
    /// WILL WORK ON OBJECTS WITH .ToString() that WORK WITH ColorConverter.ConvertFromString
    /// </summary>
    [ValueConversion(typeof(Color), typeof(Color))]
    public class BackgroundColorToReadableForegroundColorConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Goes through the value's string form so that both Color values and colour strings such
        /// as "#80FF0000" or "Red" are accepted.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                Color colBG = (Color)ColorConverter.ConvertFromString(value.ToString());

                // set to black if transparent or bright
                if (colBG.A < 125 || (colBG.R + colBG.G + colBG.B) / 3 > 122.5)
                {
                    // The channel sum is divided as integers before the compare with 122.5, so a
                    // mean of 123 or more picks black: (120, 130, 130) sums to 380 and gives 126,
                    // so black, while (122, 122, 123) gives 122, so white. Alpha under 125 also
                    // picks black.
                    return Colors.Black;
                }
                else
                {
                    // Dark, mostly opaque backgrounds get white text.
                    return Colors.White;
                }
            }
            else
            {
                // transparent, so output black as farground
                return Colors.Black;
            }
        }

        /// <summary>
        /// A foreground colour cannot be turned back into the background that produced it, so any
        /// write-back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
    #endregion



    #region Byte to hex conversion
    /// <summary>
    /// Converter for converting byte to (2-character) hex string
    /// </summary>
    [ValueConversion(typeof(byte), typeof(string))]
    public class ByteToHexStringConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Accepts only the decimal form of a number from 0 to 255; anything else, including null
        /// or a value such as 300, shows as "00".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte read;
            // Example: 10 becomes "a" in base 16, is padded to "0a" and uppercased to "0A"; 255
            // gives "FF".
            if (value != null && byte.TryParse(value.ToString(), out read))
            {
                // could parse
                return System.Convert.ToString(read, 16).PadLeft(2, '0').ToUpper();
            }
            else
            {
                // could not parse
                return "00";
            }
        }

        /// <summary>
        /// Parses the edited text as base 16, so "ff" and "FF" both give 255; every failure below,
        /// and a null value, writes 0 back to the source instead of keeping the previous byte.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                try
                {
                    // could we even parse a hex value
                    byte val = System.Convert.ToByte(value.ToString().ToUpper(), 16);
                    return val;
                }
                catch (FormatException ex)
                {
                    // Non-hex characters such as "G1" land here.
                    return (byte)0;
                }
                catch (OverflowException ex)
                {
                    // "100" is 256, one past the byte range, so it lands here and is stored as 0.
                    return (byte)0;
                }
                catch (ArgumentException ex)
                {
                    // empty text, or a minus sign, which base 16 does not take
                    return (byte)0;
                }
            }

            // default is <0,0,0>
            return (byte)0;
        }

        #endregion
    }
    #endregion


    #region Byte to Double percentage
    /// <summary>
    /// Converter for converting byte to percentage double
    /// </summary>
    [ValueConversion(typeof(byte), typeof(double))]
    public class ByteToDoublePercentConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Maps 0-255 onto 0-100 with one decimal: 128 gives 128 / 255 * 100 = 50.196..., shown as
        /// 50.2.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte read;
            if (value != null && byte.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round((double)read / 255.0 * 100.0, 1);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        /// <summary>
        /// Inverse of Convert: 50.2 gives 128.01, rounded to 128, so the round trip keeps the byte.
        /// Math.Round by default sends halves to the even neighbour, so 50 gives exactly 127.5 and
        /// then 128.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return (byte)Math.Round(read / 100.0 * 255.0, 0);
            }
            else
            {
                // could not parse
                return (byte)0;
            }
        }

        #endregion
    }
    #endregion

    #region Boolean to EGridMode
    /// <summary>
    /// Converter for converting EGridMode to boolean
    /// </summary>
    [ValueConversion(typeof(EGridMode), typeof(bool))]
    public class EGridModeToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Checked state for one grid mode: true when the bound mode names the same member as the
        /// parameter, for example value FitToArea with parameter "FitToArea".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value != null && parameter != null)
                {
                    EGridMode current = (EGridMode)Enum.Parse(typeof(EGridMode), value.ToString());
                    EGridMode other = (EGridMode)Enum.Parse(typeof(EGridMode), parameter.ToString());
                    return current == other;
                }

                // A missing value or parameter reads as unchecked.
                return false;


            }
            catch (Exception ex)
            {
                // A string that names no EGridMode member throws in Enum.Parse and reads as
                // unchecked too.
                return false;
            }
        }

        /// <summary>
        /// A true value selects the parameter's mode; false, a null or unparseable parameter, or
        /// any exception all yield MaintainSize, so clearing any bound check writes MaintainSize
        /// back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                bool read;
                // bool.TryParse takes "True" or "false" in any letter case, so string values work
                // as well as boxed booleans.
                if (bool.TryParse(value.ToString(), out read) && parameter != null)
                {
                    EGridMode other = (EGridMode)Enum.Parse(typeof(EGridMode), parameter.ToString());
                    if (read)
                    {
                        return other;
                    }
                    else
                    {
                        return EGridMode.MaintainSize;
                    }
                }

                return EGridMode.MaintainSize;


            }
            catch (Exception ex)
            {
                return EGridMode.MaintainSize;
            }
        }

        #endregion
    }
    #endregion



    #region Boolean to double
    /// <summary>
    /// Converter for converting double to boolean
    /// </summary>
    [ValueConversion(typeof(double), typeof(bool))]
    public class DoubleToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Compares the parsed value and parameter with exact double equality, so value 3 with
        /// parameter "3.0" is true but 2.9999 with "3" is false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                double current, other;
                if (double.TryParse(value.ToString(), out current) && double.TryParse(parameter.ToString(), out other))
                {
                    return current == other;
                }

                return false;
            }
            catch (Exception ex)
            {
                // A null value or parameter throws on ToString and ends here as false.
                return false;
            }
        }

        /// <summary>
        /// True writes the parameter's number back; false, an unparseable value or parameter, or
        /// any exception writes the fixed value 3.0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                bool read;
                double other;
                if (bool.TryParse(value.ToString(), out read) && double.TryParse(parameter.ToString(), out other))
                {
                    if (read)
                    {
                        return other;
                    }
                    else
                    {
                        return 3.0;
                    }
                }


                return 3.0;
            }
            catch (Exception ex)
            {
                return 3.0;
            }
        }

        #endregion
    }
    #endregion


    #region Colourspace/Boolean conversions
    /// <summary>
    /// Converter for converting colourspace to bools
    /// </summary>
    [ValueConversion(typeof(EColorSpace), typeof(bool))]
    public class EColorSpaceToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Matches the bound colour space against the parameter by name: ARGB with "ARGB" is true,
        /// any other pair false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                EColorSpace sourceProp = (EColorSpace)Enum.Parse(typeof(EColorSpace), value.ToString());
                EColorSpace checkProp = (EColorSpace)Enum.Parse(typeof(EColorSpace), parameter.ToString());
                return sourceProp == checkProp;
            }
            catch (NullReferenceException ex)
            {
                // Reached when the value or parameter is null.
                return false;
            }
            catch (InvalidCastException ex)
            {
                // Only null and cast failures are caught here; a string naming no EColorSpace
                // member raises ArgumentException from Enum.Parse, and that passes out of the
                // converter.
                return false;
            }
        }

        /// <summary>
        /// True selects the parameter's colour space and false falls back to ARGB; as in Convert,
        /// only null and cast failures are turned into ARGB.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                bool sourceProp = bool.Parse(value.ToString());
                EColorSpace targetProp = (EColorSpace)Enum.Parse(typeof(EColorSpace), parameter.ToString());
                return sourceProp ? targetProp : EColorSpace.ARGB;
            }
            catch (NullReferenceException ex)
            {
                return EColorSpace.ARGB;
            }
            catch (InvalidCastException ex)
            {
                return EColorSpace.ARGB;
            }
        }

        #endregion
    }
    #endregion


    #region Val% to Normalised double
    /// <summary>
    /// Converter for converting percentage value to normalised double value
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class DoublePercentageToNormalisedDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Divides by 100 and keeps three decimals: 45 gives 0.45 and 12.3456 gives 0.123.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round(read / 100.0, 3);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        /// <summary>
        /// Inverse scaling, also kept to three decimals: 0.1234 gives 12.34. Neither direction
        /// limits the range, so 150 passes through as 1.5.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round(read * 100.0, 3);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        #endregion
    }
    #endregion


    #region Val% to degrees
    /// <summary>
    /// Converter for converting percentage value to degrees
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class DoublePercentageToDoubleDegreesConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Scales a 0-100 share onto 0-360 degrees with one decimal: 25 gives 90.0 and 33.33 gives
        /// 119.988, shown as 120.0.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round(360 * (read / 100.0), 1);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        /// <summary>
        /// Inverse of Convert: 90 gives 25.0 and 120 gives 33.333..., rounded to 33.3.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round((1.0/360.0) * 100 * read, 1);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        #endregion
    }
    #endregion


    #region Percentage double (0- 100) to byte
    /// <summary>
    /// Converter for converting percentage (double) value to byte value
    /// </summary>
    [ValueConversion(typeof(double), typeof(byte))]
    public class DoublePercentageToByteConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Multiplies by 2.55 and rounds to a whole number: 100 gives 255 and 40 gives 102.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double read;
            if (value != null && double.TryParse(value.ToString(), out read))
            {
                // could parse
                return (byte)Math.Round((2.55) * read, 0);
            }
            else
            {
                // could not parse
                return (byte)0;
            }
        }

        /// <summary>
        /// Back from a byte to a percentage with one decimal: 128 gives 50.196..., shown as 50.2,
        /// and 255 gives 100.0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte read;
            if (value != null && byte.TryParse(value.ToString(), out read))
            {
                // could parse
                return Math.Round((1.0 /255.0) * 100 * read, 1);
            }
            else
            {
                // could not parse
                return 0.0;
            }
        }

        #endregion
    }
    #endregion


    #region RGB to CMYK
    /// <summary>
    /// Converter for converting RGB colour to CMYK colour
    /// </summary>
    [ValueConversion(typeof(Color), typeof(CMYKColor))]
    public class RGBToCMYKConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Takes the key as 1 - max(R, G, B) / 255 and each of C, M and Y as the share of the
        /// remaining 1 - key that its channel lacks. Black has a key of 1 and C, M and Y of 0.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed Color; C, M, Y and key each come out between 0 and 1, and
            // alpha plays no part.
            Color color = (Color)value;
            double red = color.R / 255.0;
            double green = color.G / 255.0;
            double blue = color.B / 255.0;
            // Example: (255, 128, 0) has largest channel 1, so key is 0, giving C = 0, M = 1 -
            // 0.502 = 0.498 and Y = 1.
            double key = 1 - Math.Max(red, Math.Max(green, blue));

            // Key is exactly 1 only when all three channels are 0, since the largest channel is
            // then exactly 0.
            if (key == 1)
            {
                // black, so no division by 1 - key
                return new CMYKColor(0, 0, 0, 1);
            }

            return new CMYKColor(
                (1 - red - key) / (1 - key),
                (1 - green - key) / (1 - key),
                (1 - blue - key) / (1 - key),
                key);
        }

        /// <summary>
        /// A CMYKColor is never turned back into a Color, so any write-back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
    #endregion


    #region RGB to HSV
    /// <summary>
    /// Converter for converting RGB colour to HSV colour
    /// </summary>
    [ValueConversion(typeof(Color), typeof(HSVColor))]
    public class RGBToHSVConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Value is the largest channel and saturation the spread of the channels against it. Hue
        /// is 60 degrees a sector, placed by whichever channel is the largest; grays have hue 0.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Color color = (Color)value;
            double red = color.R / 255.0;
            double green = color.G / 255.0;
            double blue = color.B / 255.0;
            double max = Math.Max(red, Math.Max(green, blue));
            double min = Math.Min(red, Math.Min(green, blue));
            double delta = max - min;

            double hueDegrees = 0;
            // Grays, where all channels match, get no hue, and skipping them avoids dividing by a
            // zero delta.
            if (delta > 0)
            {
                // Ties go to the earlier branch, so yellow (255, 255, 0) takes the red branch: 60
                // * (1 - 0) / 1 = 60 degrees, the same hue the green branch would give.
                if (max == red)
                {
                    // Example: (255, 128, 0) gives max 1, min 0 and delta 1, so hue = 60 * 0.502 =
                    // 30.1 degrees.
                    hueDegrees = 60 * ((green - blue) / delta);
                }
                else if (max == green)
                {
                    hueDegrees = 60 * ((blue - red) / delta + 2);
                }
                else
                {
                    hueDegrees = 60 * ((red - green) / delta + 4);
                }

                // Only the red branch can go negative, when blue exceeds green: (255, 0, 128)
                // gives -30.1, which is moved here to 329.9.
                if (hueDegrees < 0)
                {
                    hueDegrees += 360;
                }
            }

            // Black has max 0, so saturation is set to 0 rather than divided by zero; (255, 128,
            // 0) gives 1 / 1 = 1.
            double saturation = max > 0 ? delta / max : 0;

            // Hue is passed on as a fraction of a full turn, so 30.1 degrees becomes about 0.084,
            // matching saturation and value, which already lie between 0 and 1.
            return new HSVColor(hueDegrees / 360, saturation, max);
        }

        /// <summary>
        /// An HSVColor is never turned back into a Color, so any write-back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
    #endregion




    #endregion
}
