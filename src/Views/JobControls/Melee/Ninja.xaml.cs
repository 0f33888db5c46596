/*
 * Code-behind for the Ninja settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Melee
{
    /// <summary>
    ///     Ninja.xaml 的交互逻辑
    /// </summary>
    public partial class Ninja : UserControl
    {
        public Ninja()
        {
            InitializeComponent();
        }
    }
}
