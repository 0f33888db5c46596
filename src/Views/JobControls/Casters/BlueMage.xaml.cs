/*
 * Code-behind for the Blue Mage settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Casters
{
    /// <summary>
    ///     BlueMage.xaml 的交互逻辑
    /// </summary>
    public partial class BlueMage : UserControl
    {
        public BlueMage()
        {
            InitializeComponent();
        }
    }
}
