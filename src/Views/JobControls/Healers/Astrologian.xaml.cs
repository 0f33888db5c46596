/*
 * Code-behind for the Astrologian settings panel; the constructor only builds its XAML-declared
 * controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Healers
{
    /// <summary>
    /// Astrologian.xaml 的交互逻辑
    /// </summary>
    public partial class Astrologian : UserControl
    {
        public Astrologian()
        {
            InitializeComponent();
        }
    }
}
