/*
 * Editor for the boss tank-buster list; the input box is emptied when it gains focus and refilled
 * with a prompt when focus leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    /// DeathPenalty.xaml 的交互逻辑
    /// </summary>
    public partial class DeathPenalty : UserControl
    {
        public DeathPenalty()
        {
            InitializeComponent();
        }

        private void Inputting_OnGotFocus(object sender, RoutedEventArgs e)
        {
            Inputting.Text = "";
        }

        private void Inputting_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Any text not yet submitted is replaced by the prompt.
            Inputting.Text = "输入Boss死刑技能并按回车";
        }
    }
}
