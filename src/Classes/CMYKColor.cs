using System;

namespace ColourChimp.Classes
{
    /// <summary>
    /// A colour as cyan, magenta, yellow and key (black), each normalised 0..1
    /// </summary>
    public class CMYKColor
    {
        private double cyan;

        private double magenta;

        private double yellow;

        private double key;

        public double Cyan
        {
            get { return cyan; }
        }

        public double Magenta
        {
            get { return magenta; }
        }

        public double Yellow
        {
            get { return yellow; }
        }

        public CMYKColor(double cyan, double magenta, double yellow, double key)
        {
            this.cyan = cyan;
            this.magenta = magenta;
            this.yellow = yellow;
            this.key = key;
        }

        /// <summary>
        /// The four normalised values, each rounded to four places. Example: "0.6667 0.3333 0 0.4".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3}",
                Math.Round(this.cyan, 4),
                Math.Round(this.magenta, 4),
                Math.Round(this.yellow, 4),
                Math.Round(this.key, 4));
        }

        /// <summary>
        /// The four values as percentages, each rounded to one place. Example: "66.7 33.3 0 40".
        /// </summary>
        public string ToAdjustedString()
        {
            return string.Format("{0} {1} {2} {3}",
                Math.Round(100 * this.cyan, 1),
                Math.Round(100 * this.magenta, 1),
                Math.Round(100 * this.yellow, 1),
                Math.Round(100 * this.key, 1));
        }
    }
}
