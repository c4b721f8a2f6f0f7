/*
 * Binds a checked state to one EMode: true when the bound mode and the converter parameter parse
 * to the same member; on write-back, the parameter's mode when checked or Add when not.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace ColourChimp.Classes
{
    /// <summary>
    /// Converter for converting EMode property value to boolean
    /// </summary>
    [ValueConversion(typeof(EMode), typeof(bool))]
    public class EModeToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                EMode sourceProp = (EMode)Enum.Parse(typeof(EMode), value.ToString());
                EMode checkProp = (EMode)Enum.Parse(typeof(EMode), parameter.ToString());
                return sourceProp == checkProp;
            }
            catch (Exception ex)
            {
                // Any failure, such as a null value or parameter or a name that is no EMode
                // member, reads as unchecked.
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                bool sourceProp = bool.Parse(value.ToString());
                EMode targetProp = (EMode)Enum.Parse(typeof(EMode), parameter.ToString());
                if (sourceProp)
                {
                    return targetProp;
                }
                else
                {
                    // Unchecking, an unparseable value or parameter, or any exception writes Add
                    // back to the source.
                    return EMode.Add;
                }
            }
            catch (Exception ex)
            {
                return EMode.Add;
            }
        }

        #endregion
    }
}
