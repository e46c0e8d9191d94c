using System.Windows;

namespace M3UpdaterFWwpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes this window the active one in front of the others, whatever state it was left in.
        /// </summary>
        public void BringToForeground()
        {
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

            if (Visibility != Visibility.Visible)
            {
                Show();
            }

            Activate();

            // Windows may refuse to activate a background process's window; toggling Topmost
            // lifts it in front all the same.
            Topmost = true;
            Topmost = false;

            Focus();
        }
    }
}
