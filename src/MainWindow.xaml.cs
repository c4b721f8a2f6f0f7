using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColourChimp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The palette, shown as swatches in the order the colours were added
        /// </summary>
        private ObservableCollection<Color> palette = new ObservableCollection<Color>();

        public MainWindow()
        {
            this.InitializeComponent();
            this.paletteItemsControl.ItemsSource = this.palette;
        }

        /// <summary>
        /// Reads the text as a colour, such as "#FF336699", "#336699" or "Red", and appends it to
        /// the palette. Text that is not a colour, empty text included, adds nothing.
        /// </summary>
        private void addButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Color color = (Color)ColorConverter.ConvertFromString(this.colorTextBox.Text);
                this.palette.Add(color);
            }
            catch (FormatException)
            {
                MessageBox.Show(string.Format("\"{0}\" is not a colour", this.colorTextBox.Text), "Add");
            }
        }

        /// <summary>
        /// Opens the info window on the swatch's colour. Each modified colour it sends back is
        /// appended to the palette.
        /// </summary>
        private void swatchButton_Click(object sender, RoutedEventArgs e)
        {
            Button swatchButton = (Button)sender;
            ColorInfoWindow infoWindow = new ColorInfoWindow((Color)swatchButton.DataContext);
            infoWindow.Owner = this;
            infoWindow.ColorModificationComplete += this.infoWindow_ColorModificationComplete;
            infoWindow.Show();
        }

        private void infoWindow_ColorModificationComplete(object sender, ColorEventArgs args)
        {
            this.palette.Add(args.Color);
        }
    }
}
