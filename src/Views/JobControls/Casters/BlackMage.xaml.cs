/*
 * Code-behind for the Black Mage settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Casters
{
    /// <summary>
    ///     BlackMage.xaml 的交互逻辑
    /// </summary>
    public partial class BlackMage : UserControl
    {
        public BlackMage()
        {
            InitializeComponent();
        }
    }
}
