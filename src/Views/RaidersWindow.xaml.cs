/*
 * The settings window: a tab per settings panel and per opener list. Closing it keeps its
 * position in the basis settings and saves every settings model.
 */
using System;
using System.Windows;
using MelmeVan.Managers.Utilities;
using MelmeVan.Models;

namespace MelmeVan.Views
{
    public partial class RaidersWindow : Window
    {
        public RaidersWindow()
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            BasisSettingsModel.Instance.WindowLeft = Left;
            BasisSettingsModel.Instance.WindowTop = Top;
            FormManager.SaveFormInstances();
            base.OnClosed(e);
        }
    }
}
