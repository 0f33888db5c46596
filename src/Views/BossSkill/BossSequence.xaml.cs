/*
 * Code-behind for the boss sequence panel; it only builds its XAML-declared controls.
 */
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    ///     BossSequence.xaml 的交互逻辑
    /// </summary>
    public partial class BossSequence : UserControl
    {
        public BossSequence()
        {
            InitializeComponent();
        }
    }
}
