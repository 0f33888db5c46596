/*
 * Code-behind for the Samurai settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Melee
{
    /// <summary>
    /// Samurai.xaml 的交互逻辑
    /// </summary>
    public partial class Samurai : UserControl
    {
        public Samurai()
        {
            InitializeComponent();
        }
    }
}
