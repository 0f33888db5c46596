/*
 * Code-behind for the Summoner settings panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.JobControls.Casters
{
    /// <summary>
    ///     Summoner.xaml 的交互逻辑
    /// </summary>
    public partial class Summoner : UserControl
    {
        public Summoner()
        {
            InitializeComponent();
        }
    }
}
