/*
 * Keeps at most one settings window cached and saves every settings model on the UI dispatcher.
 * The window is built on first use at the position held in the basis settings, and its Closed
 * handler clears the cache so the next access builds a new one. Opening shows it modally, or
 * activates it if already visible.
 */
using System.Windows;
using System.Windows.Threading;
using MelmeVan.Models;
using MelmeVan.Utilities;
using MelmeVan.Models.Jobs;
using MelmeVan.Models.Hotkeys;
using MelmeVan.Views;

namespace MelmeVan.Managers.Utilities
{
    internal class FormManager
    {
        static RaidersWindow _form;

        /// <summary>
        /// InvokeAsync only queues the saves, so this returns before any file is written; they then
        /// run in the listed order on the UI thread.
        /// </summary>
        public static void SaveFormInstances()
        {
            // Save all model instances, this will save from the UI.
            Application.Current.Dispatcher.InvokeAsync(
                () =>
                    {
                        BasisSettingsModel.Instance.Save();
                        HotkeyssModel.Instance.Save();
                        AuxiliaryModel.Instance.Save();
                        PaladinModel.Instance.Save();
                        WarriorModel.Instance.Save();
                        DarkKnightModel.Instance.Save();
                        GunbreakerModel.Instance.Save();
                        WhiteMageModel.Instance.Save();
                        ScholarModel.Instance.Save();
                        AstrologianModel.Instance.Save();
                        MonkModel.Instance.Save();
                        DragoonModel.Instance.Save();
                        NinjaModel.Instance.Save();
                        SamuraiModel.Instance.Save();
                        BardModel.Instance.Save();
                        MachinistModel.Instance.Save();
                        DancerModel.Instance.Save();
                        BlackMageModel.Instance.Save();
                        SummonerModel.Instance.Save();
                        RedMageModel.Instance.Save();
                        BlueMageModel.Instance.Save();
                    });
        }

        static RaidersWindow Form
        {
            get
            {
                if (_form != null) return _form;
                _form = new RaidersWindow { WindowStartupLocation = WindowStartupLocation.Manual,  Left = BasisSettingsModel.Instance.WindowLeft, Top = BasisSettingsModel.Instance.WindowTop };
                // A closed WPF window cannot be shown again, so the cache is cleared here to let
                // the next access create a fresh window.
                _form.Closed += (sender, args) => _form = null;
                return _form;
            }
        }

        public static void OpenForms()
        {
            if (!Form.IsVisible)
                Form.ShowDialog();
            else
                Form.Activate();
        }

        /// <summary>
        /// Reading Form creates a window when none is cached, so this call can build one without
        /// showing it.
        /// </summary>
        public static bool IsVisible()
        {
            return Form.IsVisible;
        }
    }
}
