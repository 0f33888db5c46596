/*
 * Code-behind for the Scholar settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Healers
{
    /// <summary>
    /// Scholar.xaml 的交互逻辑
    /// </summary>
    public partial class Scholar : UserControl
    {
        public Scholar()
        {
            InitializeComponent();
        }
    }
}
