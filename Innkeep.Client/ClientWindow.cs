using System.Windows;

namespace Innkeep.Client
{
    /// <summary>
    /// Интерлогика окна "Client Window".
    /// </summary>
    public partial class ClientWindow : Window
    {
        /// <summary>
        /// Конструктор окна "Client Window".
        /// </summary>
        public ClientWindow()
        {
            // Loads the markup from ClientWindow.xaml; it must run before any declared element is
            // touched.
            InitializeComponent();
        }
    }
}
