/*
 * Editor for the continuous area-attack list; the input box is emptied on focus and refilled with
 * a prompt when focus leaves.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelmeVan.Views.BossSkill
{
    /// <summary>
    /// ContinuousAoe.xaml 的交互逻辑
    /// </summary>
    public partial class ContinuousAoe : UserControl
    {
        public ContinuousAoe()
        {
            InitializeComponent();
        }

        private void Inputting_OnGotFocus(object sender, RoutedEventArgs e)
        {
            Inputting.Text = "";
        }

        private void Inputting_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Overwrites whatever was left unsubmitted with the prompt.
            Inputting.Text = "输入连续Aoe技能并按回车";
        }
    }
}
