using System;
using System.Linq;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using System.Net.NetworkInformation;

namespace ColourChimp
{
    #region Validation rules


    #region DoublePercentageValidationRule
    /// <summary>
    /// Class for checking validity of data in an object
    /// </summary>
    public class DoublePercentageValidationRule : ValidationRule
    {
        /// <summary>
        /// Check if an object is a percentage
        /// </summary>
        /// <param name="value">Object to check</param>
        /// <param name="cultureInfo">CultureInfo culture info about region etc</param>
        /// <returns>Validation result - pass/fail</returns>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Null and empty input fail here, so the parse below always gets text; the null check
            // must come first because ToString would throw on null.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, "No data");
            }

            // First, try and parse the data as a double
            double read;
            // TryParse uses the current thread culture, not the cultureInfo argument, so "50,5" or
            // "50.5" passes depending on the machine. Text such as "50%" fails.
            if (double.TryParse(value.ToString(), out read))
            {
                // It's a double - is it a percent
                if(read >= 0 && read <= 100)
                {
                    return ValidationResult.ValidResult;
                }
                else
                {
                    // Both ends are inclusive: 0 and 100 pass, 100.1 fails.
                    return new ValidationResult(false, "Value is outside on 0-100 range. Whilst this is still a percentage, it is not valid for this input");
                }
            }
            else
            {
                return new ValidationResult(false, "Data is not a percentage");
            }
        }
    }
    #endregion


    #region NormalisedDoubleValidationRule
    /// <summary>
    /// Class for checking validity of data in an object
    /// </summary>
    public class NormalisedDoubleValidationRule : ValidationRule
    {
        /// <summary>
        /// Check if an object is a normalised double
        /// </summary>
        /// <param name="value">Object to check</param>
        /// <param name="cultureInfo">CultureInfo culture info about region etc</param>
        /// <returns>Validation result - pass/fail</returns>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, "No data");
            }

            // First, try and parse the data as a double
            double read;
            // The current thread culture decides the decimal separator here too.
            if (double.TryParse(value.ToString(), out read))
            {
                // It's a double - is it normalised
                if (read >= 0.0 && read <= 1.0)
                {
                    return ValidationResult.ValidResult;
                }
                else
                {
                    // Both ends are inclusive: 0.0 and 1.0 pass, 1.01 fails.
                    return new ValidationResult(false, "Value is outside on 0.0-1.0 range. Whilst this is still a double, it is not normalised");
                }
            }
            else
            {
                return new ValidationResult(false, "Data is not a normlalised double");
            }
        }
    }
    #endregion



    #region HexByteValidationRule
    /// <summary>
    /// Class for checking validity of data in an object
    /// </summary>
    public class HexByteValidationRule : ValidationRule
    {
        /// <summary>
        /// Check if an object is hex byte
        /// </summary>
        /// <param name="value">Object to check</param>
        /// <param name="cultureInfo">CultureInfo culture info about region etc</param>
        /// <returns>Validation result - pass/fail</returns>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, "No data");
            }

            // Input is upper-cased before the check, so "ff" and "FF" both pass. The empty case
            // has already returned, so the loop below always runs at least once.
            const string hexConstants = "0123456789ABCDEF";

            // first, see if the string is indeed a hex number
            foreach (char ch in value.ToString().ToUpper())
            {
                // Any prefix, sign or space fails here, for example "0xFF" or " FF".
                if (!hexConstants.Contains(ch))
                {
                    return new ValidationResult(false, "Value is not hex");
                }
            }

            // if made it here, the string is hex - convert to int
            int read;
            try
            {
                read = Convert.ToInt32(value.ToString(), 16);
            }
            catch (OverflowException ex)
            {
                // nine or more significant digits overflow an int, so are outside the range too
                return new ValidationResult(false, "Value is outside on 0-255 range");
            }

            // "FF" gives 255 and passes. "100" gives 256 and fails. Leading zeros are accepted, so
            // "00FF" passes.
            if(read >= 0 && read <= 255)
            {
                return ValidationResult.ValidResult;
            }
            else
            {
                return new ValidationResult(false, "Value is outside on 0-255 range");
            }
        }
    }
    #endregion


    /// <summary>
    /// Checks whether the given string value is a valid hexadecimal number between 0 and 255
    /// </summary>
    [ValueConversion(typeof(byte), typeof(bool))]
    public class HexStringIsByteValidationRule : ValidationRule
    {
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            byte byteVal;
            // AllowHexSpecifier takes bare hex digits in either case. "ff" gives 255, and "100"
            // fails because it does not fit in a byte.
            bool retVal = byte.TryParse(value.ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, null, out byteVal);
            // A passing result carries an empty message.
            return new ValidationResult(retVal, (retVal ? string.Empty : "The string spoecified was not a hex number between 0 and 255"));
        }

    }


    #endregion
}
