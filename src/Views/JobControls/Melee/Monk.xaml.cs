/*
 * Code-behind for the Monk settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Melee
{
    /// <summary>
    ///     Monk.xaml 的交互逻辑
    /// </summary>
    public partial class Monk : UserControl
    {
        public Monk()
        {
            InitializeComponent();
        }
    }
}
