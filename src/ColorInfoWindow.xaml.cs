/*
 * Shows one colour in several notations (hex, RGB, ARGB, CMYK and HSV) alongside shapes whose
 * opacity tracks the channels, and lets the user copy any notation, invert the colour, preview it
 * full screen or send it back. All display state flows from the SelectedColor dependency property.
 * Setting it, whether from the constructor or from the negative checkbox, runs the change
 * callback, which rewrites every label and shape from the new value. The copy buttons read the
 * label text rather than the colour, so they copy whatever the last refresh wrote. The colour
 * leaves the window only through ColorModificationComplete.
 */
using System;
using System.Windows;
using System.Windows.Media;
using ColourChimp.Classes;

namespace ColourChimp
{
    /// <summary>
    /// Interaction logic for ColorInfoWindow.xaml
    /// </summary>
    public partial class ColorInfoWindow : Window
    {
        /// <summary>
        /// Defaults to Transparent and refreshes the window through OnSelectedColorPropertyChanges.
        /// WPF runs that callback only when the value actually changes, so constructing with
        /// Transparent leaves the labels as the markup defines them.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register(
                "SelectedColor",
                typeof(Color),
                typeof(ColorInfoWindow),
                new PropertyMetadata(Colors.Transparent, OnSelectedColorPropertyChanges));

        /// <summary>
        /// Raised by the add-to-main button with the colour as currently shown, including any
        /// inversion.
        /// </summary>
        public event ColorEventHandler ColorModificationComplete;

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }

            set { SetValue(SelectedColorProperty, value); }
        }

        public ColorInfoWindow()
        {
            this.InitializeComponent();
        }

        public ColorInfoWindow(Color color)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent because the change callback writes to the named
            // controls, which must already exist.
            this.SelectedColor = color;
        }

        /// <summary>
        /// Inverts each colour channel and keeps alpha. For example, #80C83214 becomes #8037CDEB.
        /// Applying it twice returns the original colour.
        /// </summary>
        private Color convertToNegative(Color color)
        {
            byte r = (byte)(255 - color.R);
            byte g = (byte)(255 - color.G);
            byte b = (byte)(255 - color.B);
            return System.Windows.Media.Color.FromArgb(color.A, r, g, b);
        }

        /// <summary>
        /// Only expands the section for the requested colour space and never collapses the others.
        /// RGB is already expanded in the markup and has no EColorSpace value; a value outside
        /// the enum throws.
        /// </summary>
        public void DisplayInfo(EColorSpace colorSpace)
        {
            switch(colorSpace)
            {
            case EColorSpace.ARGB:
                this.argbExpander.IsExpanded = true;
                break;
            case EColorSpace.CMYK:
                this.cmykExpander.IsExpanded = true;
                break;
            case EColorSpace.HSV:
                this.hsvExpander.IsExpanded = true;
                break;
            default:
                throw new ArgumentOutOfRangeException("colorSpace");
            }
        }

        public static void OnSelectedColorPropertyChanges(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // The callback is registered only for this type, so the cast always yields a window
            // here.
            ColorInfoWindow window = obj as ColorInfoWindow;

            if (args.NewValue != null)
            {
                Color newColor = (Color)args.NewValue;
                // The title uses the full #AARRGGBB form of the colour.
                window.Title = string.Format("{0} info", newColor.ToString());

                // Color.ToString gives "#AARRGGBB". Substring(3) drops the '#' and the alpha pair,
                // so "#" is prefixed again. For example, #FF336699 shows as #336699.
                window.rgbhexLabel.Content = "#" + newColor.ToString().Substring(3);
                window.rgbLabel.Content = string.Format("{0} {1} {2} ", newColor.R, newColor.G, newColor.B);
                // 1/255 maps a byte to 0..1, rounded to four places.
                // Example: 128 gives 0.502.
                window.rgbNormalisedLabel.Content = string.Format("{0} {1} {2}",
                    Math.Round((1.0 / 255.0) * newColor.R, 4),
                    Math.Round((1.0 / 255.0) * newColor.G, 4),
                    Math.Round((1.0 / 255.0) * newColor.B, 4));
                // 100/255 maps a byte to 0..100, rounded to one place.
                // Example: 128 gives 50.2.
                window.rgbPercentLabel.Content = string.Format("{0} {1} {2}",
                    Math.Round((100.0 / 255.0) * newColor.R, 1),
                    Math.Round((100.0 / 255.0) * newColor.G, 1),
                    Math.Round((100.0 / 255.0) * newColor.B, 1));

                window.hexLabel.Content = newColor.ToString();
                // These four ARGB lines repeat the RGB formatting with alpha first, using the same
                // four-place normalisation and one-place percentages.
                window.argbLabel.Content = string.Format("{0} {1} {2} {3}", newColor.A, newColor.R, newColor.G, newColor.B);
                window.argbNormalisedLabel.Content = string.Format("{0} {1} {2} {3}",
                    Math.Round((1.0 / 255.0) * newColor.A, 4),
                    Math.Round((1.0 / 255.0) * newColor.R, 4),
                    Math.Round((1.0 / 255.0) * newColor.G, 4),
                    Math.Round((1.0 / 255.0) * newColor.B, 4));
                window.argbPercentLabel.Content = string.Format("{0} {1} {2} {3}",
                    Math.Round((100.0 / 255.0) * newColor.A, 1),
                    Math.Round((100.0 / 255.0) * newColor.R, 1),
                    Math.Round((100.0 / 255.0) * newColor.G, 1),
                    Math.Round((100.0 / 255.0) * newColor.B, 1));

                // Each call creates a new converter. Both converters are called directly with a
                // null parameter and culture, and their results are cast with 'as', so any other
                // return type gives null.
                RGBToCMYKConverter cmykConverter = new RGBToCMYKConverter();
                CMYKColor cmykColor = cmykConverter.Convert(newColor, typeof(Color), null, null) as CMYKColor;

                window.cmykLabel.Content = cmykColor.ToString();
                window.cmykPercentLabel.Content = cmykColor.ToAdjustedString();

                RGBToHSVConverter hsvConverter = new RGBToHSVConverter();
                HSVColor hsvColor = hsvConverter.Convert(newColor, typeof(Color), null, null) as HSVColor;

                window.hsvLabel.Content = hsvColor.ToString();
                // Mixes three scales on one line: hue in degrees, saturation as the HSVColor
                // stores it, and value as a byte.
                window.hsvDegreesNormalisedByteLabel.Content = string.Format("{0} {1} {2}", hsvColor.HueDegrees.ToString(), hsvColor.Saturation, hsvColor.ValueAsByte.ToString());
                window.hsvPercentLabel.Content = hsvColor.ToAdjustedString();

                // update the graphic depictions
                window.rShape.Opacity = newColor.R > 0 ? (double)newColor.R / 255.0 : 0;
                // Channel bytes map to 0..1 opacity. For example, G of 51 gives 0.2, and 0 gives
                // fully transparent.
                window.gShape.Opacity = newColor.G > 0 ? (double)newColor.G / 255.0 : 0;
                window.bShape.Opacity = newColor.B > 0 ? (double)newColor.B / 255.0 : 0;

                // The CMYK components are used as opacities directly, with no scaling here.
                window.cShape.Opacity = cmykColor.Cyan;
                window.mShape.Opacity = cmykColor.Magenta;
                window.yShape.Opacity = cmykColor.Yellow;
            }
        }

        private void copyRGBHexButton_Click(object sender, RoutedEventArgs e)
        {
            // Every copy handler copies the label's displayed text, so the text on the clipboard
            // matches exactly what the window shows.
            Clipboard.SetText(rgbhexLabel.Content.ToString());
        }

        private void copyRGBButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(rgbLabel.Content.ToString());
        }

        private void copyRGBNormalisedButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(rgbNormalisedLabel.Content.ToString());
        }

        private void copyRGBPercentButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(rgbPercentLabel.Content.ToString());
        }

        private void copyArgbButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(argbLabel.Content.ToString());
        }

        private void copyHexButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(hexLabel.Content.ToString());
        }

        private void copyARGBNormalisedButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(argbNormalisedLabel.Content.ToString());
        }

        private void copyCMYKButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(cmykLabel.Content.ToString());
        }

        private void copyCMYKPercentButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(cmykPercentLabel.Content.ToString());
        }

        private void copyArgbPercentButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(argbPercentLabel.Content.ToString());
        }

        private void copyHSVButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(hsvLabel.Content.ToString());
        }

        private void copyHSVDegreesNormalisedByteButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(hsvDegreesNormalisedByteLabel.Content.ToString());
        }

        private void copyHSVPercentButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(hsvPercentLabel.Content.ToString());
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void negativeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
           // Checking and unchecking both apply the same inversion. Because inverting twice
           // restores the colour, unchecking undoes the check. The resulting property change
           // refreshes every label.
           SelectedColor = convertToNegative(SelectedColor);
        }

        private void negativeCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            SelectedColor = convertToNegative(SelectedColor);
        }

        private void addModifiedColorToMainButton_Click(object sender, RoutedEventArgs e)
        {
            // Raised only if a handler is attached. Otherwise the click does nothing.
            if (this.ColorModificationComplete != null)
            {
                this.ColorModificationComplete(this, new ColorEventArgs(this.SelectedColor));
            }
        }

        private void previewButton_Click(object sender, RoutedEventArgs e)
        {
            // Each click opens a separate, non-modal preview window for the colour as it stands at
            // that moment.
            FullScreenPreviewWindow previewWindow = new FullScreenPreviewWindow(this.SelectedColor);
            previewWindow.Show();
        }
    }

    /// <summary>
    /// Carries a single colour to ColorModificationComplete handlers.
    /// </summary>
    public class ColorEventArgs : EventArgs
    {
        private Color color;

        public Color Color
        {
            get { return color; }
            // The setter is protected, so once constructed only derived classes can change the
            // colour.
            protected set { color = value; }
        }

        public ColorEventArgs(Color color)
        {
            this.color = color;
        }
    }
}
