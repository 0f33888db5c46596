/*
 * Editor for the spread-damage list; the input box is emptied when focused and refilled with a
 * prompt when focus leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    /// MustHeal.xaml 的交互逻辑
    /// </summary>
    public partial class MustHeal : UserControl
    {
        public MustHeal()
        {
            InitializeComponent();
        }

        private void Inputting_OnGotFocus(object sender, RoutedEventArgs e)
        {
            Inputting.Text = "";
        }

        private void Inputting_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Any text left unsubmitted is replaced by the prompt.
            Inputting.Text = "输入分散无法团血并按回车";
        }
    }
}
