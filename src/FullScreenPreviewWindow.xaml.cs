using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace ColourChimp
{
    /// <summary>
    /// Interaction logic for FullScreenPreviewWindow.xaml
    /// </summary>
    public partial class FullScreenPreviewWindow : Window
    {
        /// <summary>
        /// Fills the whole screen with the colour. The window has no title bar, so a mouse click or
        /// a key press closes it.
        /// </summary>
        public FullScreenPreviewWindow(Color color)
        {
            this.InitializeComponent();
            this.Background = new SolidColorBrush(color);
        }

        private void fullScreenPreviewWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void fullScreenPreviewWindow_KeyDown(object sender, KeyEventArgs e)
        {
            this.Close();
        }
    }
}
