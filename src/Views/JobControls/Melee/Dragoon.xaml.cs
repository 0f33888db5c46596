/*
 * Dragoon settings panel; its teammate picker takes the party list from the shared view-model
 * singleton.
 */
using System;
using System.Windows.Controls;
using MelmeVan.ViewModels;

namespace MelmeVan.Views.JobControls.Melee
{
    /// <summary>
    /// Dragoon.xaml 的交互逻辑
    /// </summary>
    public partial class Dragoon : UserControl
    {
        public Dragoon()
        {
            InitializeComponent();
        }

        private void PulseTeammates(object sender, EventArgs e)
        {
            // Reassigns the source on every event so the picker shows the current list.
            ChoosedTeammate.ItemsSource = ListItemsViewModel.Instance.GuiTeammatesList;
        }
    }
}
