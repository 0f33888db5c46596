/*
 * Code-behind for the Red Mage settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Casters
{
    /// <summary>
    /// RedMage.xaml 的交互逻辑
    /// </summary>
    public partial class RedMage : UserControl
    {
        public RedMage()
        {
            InitializeComponent();
        }
    }
}
