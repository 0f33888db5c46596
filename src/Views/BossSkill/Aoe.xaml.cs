/*
 * Editor for the boss area-attack list; its input box empties on focus and shows a prompt text
 * when focus leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    /// Aoe.xaml 的交互逻辑
    /// </summary>
    public partial class Aoe : UserControl
    {
        public Aoe()
        {
            InitializeComponent();
        }

        private void Inputting_OnGotFocus(object sender, RoutedEventArgs e)
        {
            Inputting.Text = "";
        }

        private void Inputting_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Replaces any unsubmitted text with the prompt.
            Inputting.Text = "输入BossAoe技能并按回车";
        }
    }
}
