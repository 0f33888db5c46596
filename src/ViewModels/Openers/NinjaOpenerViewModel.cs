/*
 * Keeps the Ninja opener as an editable, ordered list for a WPF settings view, stored per
 * character in NinjaOpener.json. On the first read of GuiOpenerList, the list is filled from that
 * file if it exists, or else from the JSON resource embedded in the assembly. Each change made
 * through the commands (add, remove, clear, reorder, import) is followed by SaveOpener, which
 * rewrites the whole file. Export only copies the list to a chosen file. The search list joins a
 * fixed set of hand-listed actions with non-PvP Ninja and Rogue spells from the game's spell
 * cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Behavior;
using ff14bot.Helpers;
using ff14bot.Managers;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;
using Newtonsoft.Json;
using Action = MelmeVan.Models.Action;

namespace MelmeVan.ViewModels.Openers
{
    public class NinjaOpenerViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// One shared static instance; its opener list is not read until GuiOpenerList is first
        /// accessed.
        /// </summary>
        public static NinjaOpenerViewModel Instance { get; set; } = new NinjaOpenerViewModel();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A new DelegateCommand is created on every read of these properties; each one wraps a
        /// handler defined below.
        /// </summary>
        public ICommand Save => new DelegateCommand(SaveOpener);
        public ICommand Add => new DelegateCommand<Action>(AddOpener);
        public ICommand Remove => new DelegateCommand<OpenerSpellInfo>(RemoveOpener);
        public ICommand Clear => new DelegateCommand(ClearOpener);
        public ICommand MoveOpenerUp => new DelegateCommand<OpenerSpellInfo>(MoveSelectionUp);
        public ICommand MoveOpenerDown => new DelegateCommand<OpenerSpellInfo>(MoveSelectionDown);
        public ICommand OpenerImportCommand => new DelegateCommand(OpenerImport);
        public ICommand OpenerExportCommand => new DelegateCommand(OpenerExport);

        #region GUI

        private ThreadSafeObservableCollection<OpenerSpellInfo> _guiOpenerList;

        public ThreadSafeObservableCollection<OpenerSpellInfo> GuiOpenerList
        {
            // The first access loads the list, which also makes sure the Openers folder exists,
            // and wraps the result in a new collection; after that, the stored collection is
            // returned.
            get => _guiOpenerList ?? (_guiOpenerList = new ThreadSafeObservableCollection<OpenerSpellInfo>(GetInitialOpenerList));
            set
            {
                // Setting the same collection again does nothing. A new collection raises change
                // notices for all command properties and for GuiOpenerList.
                if (Equals(GuiOpenerList, value))
                {
                    return;
                }
                _guiOpenerList = value;
                OnPropertyChanged(nameof(Save));
                OnPropertyChanged(nameof(Add));
                OnPropertyChanged(nameof(Remove));
                OnPropertyChanged(nameof(Clear));
                OnPropertyChanged(nameof(MoveOpenerUp));
                OnPropertyChanged(nameof(MoveOpenerDown));
                OnPropertyChanged(nameof(OpenerImportCommand));
                OnPropertyChanged(nameof(OpenerExportCommand));
                OnPropertyChanged(nameof(GuiOpenerList));
            }
        }

        #endregion

        #region Actions

        #region Attachments

        private static IEnumerable<OpenerSpellInfo> GetInitialOpenerList
        {
            get
            {
                // The folder built here is shared with SaveOpener; creating it now lets later
                // saves succeed without creating it themselves.
                string PATH = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/";
                string FILE = PATH + "NinjaOpener.json";

                if (!Directory.Exists(PATH))
                {
                    Directory.CreateDirectory(PATH);
                }

                // An existing file is preferred even when it holds an empty list, for example
                // after Clear, so the default then does not come back.
                if (File.Exists(FILE))
                {
                    return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(File.ReadAllText(FILE));
                }

                return DefaultOpener;
            }
        }

        // 検索可能な対象
        private static IEnumerable<Action> SpellsList
        {
            get
            {
                Pulsator.Pulse();
                // The nine actions listed by hand come first, ahead of the level-sorted query
                // results, so they stay at the top of the search list whatever their level.
                var spells = new List<Action>
                {
                    //忍術用
                    new Action(2265, "风魔手里剑", false, false),
                    new Action(2266, "火遁之术", false, false),
                    new Action(2267, "雷遁之术", false, false),
                    new Action(2268, "冰遁之术", false, false),
                    new Action(2269, "风遁之术", false, false),
                    new Action(2270, "土遁之术", false, false),
                    new Action(2271, "水遁之术", false, false),
                    new Action(16491, "劫火灭却之术", false, false),
                    new Action(16492, "冰晶乱流之术", false, false),

                };
                // This query reads SpellCache and accepts both Ninja and Rogue job types, leaving
                // out PvP spells.
                var query = from x in DataManager.SpellCache.Values where (x.Job == ff14bot.Enums.ClassJobType.Ninja || x.Job == ff14bot.Enums.ClassJobType.Rogue) && x.IsPvP == false select x;

                // Lower LevelAcquired comes first; each spell becomes an Action with both flags
                // false, the same as the hand-listed ones.
                foreach (var spell in query.OrderBy(r => r.LevelAcquired))
                {
                    spells.Add(new Action(spell.Id, spell.LocalizedName, false, false));
                }
                return spells;
            }
        }

        /// <summary>
        /// searchに表示させる
        /// </summary>
        public ThreadSafeObservableCollection<Action> SearchList => new ThreadSafeObservableCollection<Action>(SpellsList);

        private static IEnumerable<OpenerSpellInfo> DefaultOpener
        {
            get
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                string result = null;
                // Loads the default from the same embedded resource name that the Machinist view
                // model uses, so both jobs start from one default.
                using (Stream stream = asm.GetManifestResourceStream("MelmeVan.Resources.Opener.json"))
                {
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                }

                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(result);
            }
        }

        #endregion

        #region Method

        public void SaveOpener()
        {
            // Same file that GetInitialOpenerList reads. Passing GuiOpenerList to the serializer
            // runs its getter first, so the list is loaded and the folder exists before the write.
            string FILE = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/NinjaOpener.json";
            var json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);

            File.WriteAllText(FILE, json);
        }

        private void AddOpener(Action spell)
        {
            if (spell == null) return;

            // Only the id, name and the two flags are copied from the search entry; entries are
            // appended with no duplicate check.
            var s = new OpenerSpellInfo
            {
                SpellId = spell.Id,
                SpellName = spell.Name,
                IsPet = spell.IsPet,
                IsItem = spell.IsItem,
            };

            GuiOpenerList.Add(s);
            SaveOpener();
        }

        private void RemoveOpener(OpenerSpellInfo spell)
        {
            if (spell == null) return;

            // Nothing happens for an item not in the list, and no save is made for it.
            if (!GuiOpenerList.Contains(spell)) return;

            GuiOpenerList.Remove(spell);
            SaveOpener();
            return;
        }

        private void ClearOpener()
        {
            // The emptied list is written too, so after a reload the opener stays empty rather
            // than returning to the default.
            GuiOpenerList.Clear();
            SaveOpener();
        }


        private void OpenerImport()
        {
            var openFileDialog = new OpenFileDialog
            {
                CheckFileExists = true
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Trim() != string.Empty)
            {
                using (var reader = new StreamReader(openFileDialog.FileName))
                {
                    var opener = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(reader.ReadToEnd());
                    if (opener == null)
                    {
                        return;
                    }

                    GuiOpenerList.Clear();
                    // Entries are added one by one in the order they appear in the chosen file.
                    foreach (var spell in opener)
                    {
                        GuiOpenerList.Add(spell);
                    }
                }
            }
            SaveOpener();
        }

        public void OpenerExport()
        {
            var dialog = new SaveFileDialog { Filter = @"Json (*.json)|*.json", DefaultExt = "json", AddExtension = true };
            // A cancelled dialog leaves FileName empty, which the check below uses to skip the
            // write.
            dialog.ShowDialog();
            if (!string.IsNullOrEmpty(dialog.FileName))
            {
                var filePath = dialog.FileName;
                // Only the chosen export path is written; the character's NinjaOpener.json is left
                // as it is.
                var json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);

                File.WriteAllText(filePath, json);
            }
        }

        private void MoveSelectionUp(OpenerSpellInfo spell)
        {
            if (spell == null) return;

            // A successful Contains check also proves the list has items, so the First call cannot
            // run on an empty list.
            if (!GuiOpenerList.Contains(spell)) return;

            // The first item cannot move up, so it is left alone and no save is made.
            if (GuiOpenerList.First() == spell) return;

            // Example: with [A, B, C] and C, the index is 2 and Move(2, 1) gives [A, C, B].
            var index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index - 1);

            SaveOpener();
        }

        private void MoveSelectionDown(OpenerSpellInfo spell)
        {
            if (spell == null) return;

            if (!GuiOpenerList.Contains(spell)) return;

            // The bottom item cannot move down, so the list and the file stay unchanged.
            if (GuiOpenerList.Last() == spell) return;

            // Example: with [A, B, C] and A, the index is 0 and Move(0, 1) gives [B, A, C].
            var index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index + 1);

            SaveOpener();
        }
        #endregion
    }
    #endregion
}
