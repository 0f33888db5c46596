/*
 * Code-behind for the shared healer settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Healers
{
    /// <summary>
    ///     HealersStettings.xaml 的交互逻辑
    /// </summary>
    public partial class HealersStettings : UserControl
    {
        public HealersStettings()
        {
            InitializeComponent();
        }
    }
}
