/*
 * Editor for the knockback list; the input box is emptied when focused and refilled with a prompt
 * once focus leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    /// Repels.xaml 的交互逻辑
    /// </summary>
    public partial class Repels : UserControl
    {
        public Repels()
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
            Inputting.Text = "输入BossAoe技能并按回车";
        }
    }
}
