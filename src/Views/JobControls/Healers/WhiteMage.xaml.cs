/*
 * Code-behind for the White Mage settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Healers
{
    /// <summary>
    /// WhiteMage.xaml 的交互逻辑
    /// </summary>
    public partial class WhiteMage : UserControl
    {
        public WhiteMage()
        {
            InitializeComponent();
        }
    }
}
