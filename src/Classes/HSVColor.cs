using System;

namespace ColourChimp.Classes
{
    /// <summary>
    /// A colour as hue, saturation and value, each normalised 0..1
    /// </summary>
    public class HSVColor
    {
        private double hue;

        private double saturation;

        private double value;

        /// <summary>
        /// The hue in degrees, 0 to 360, rounded to one place
        /// </summary>
        public double HueDegrees
        {
            get { return Math.Round(360 * hue, 1); }
        }

        /// <summary>
        /// The normalised saturation, rounded to four places
        /// </summary>
        public double Saturation
        {
            get { return Math.Round(saturation, 4); }
        }

        /// <summary>
        /// The value as a byte, 0 to 255
        /// </summary>
        public byte ValueAsByte
        {
            get { return (byte)Math.Round(255 * value); }
        }

        public HSVColor(double hue, double saturation, double value)
        {
            this.hue = hue;
            this.saturation = saturation;
            this.value = value;
        }

        /// <summary>
        /// The three normalised values, each rounded to four places. Example: "0.5833 0.6667 0.6".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}",
                Math.Round(this.hue, 4),
                Math.Round(this.saturation, 4),
                Math.Round(this.value, 4));
        }

        /// <summary>
        /// The three values as percentages, each rounded to one place. Example: "58.3 66.7 60".
        /// </summary>
        public string ToAdjustedString()
        {
            return string.Format("{0} {1} {2}",
                Math.Round(100 * this.hue, 1),
                Math.Round(100 * this.saturation, 1),
                Math.Round(100 * this.value, 1));
        }
    }
}
