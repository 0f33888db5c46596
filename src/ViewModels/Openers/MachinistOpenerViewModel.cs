/*
 * Keeps the Machinist opener as an editable, ordered list behind a WPF settings view. The list
 * loads lazily on the first read of GuiOpenerList. It comes from the character's
 * MachinistOpener.json when that file exists, and otherwise from a JSON resource embedded in the
 * assembly. Every command that changes the list (add, remove, clear, move, import) writes the
 * whole list back to that same file at once, so the file always mirrors the list. The search box
 * gets a fresh query of non-PvP Machinist spells each time SearchList is read.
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
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;
using Newtonsoft.Json;
using Action = MelmeVan.Models.Action;

namespace MelmeVan.ViewModels.Openers
{
    public class MachinistOpenerViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Shared static instance; creating it loads nothing, because the list is only read from
        /// disk when GuiOpenerList is first accessed.
        /// </summary>
        public static MachinistOpenerViewModel Instance { get; set; } = new MachinistOpenerViewModel();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each command property builds a new DelegateCommand on every read; all of them route to
        /// the private handlers further down.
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
            // The first read runs GetInitialOpenerList, which also creates the Openers folder, and
            // copies its items into a new collection; later reads return that same collection.
            get => _guiOpenerList ?? (_guiOpenerList = new ThreadSafeObservableCollection<OpenerSpellInfo>(GetInitialOpenerList));
            set
            {
                // Assigning the collection already held raises nothing; a different one notifies
                // every command property and then the list itself.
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
                // This folder is the one SaveOpener writes into, so creating it here means a later
                // save has a folder to write to.
                string PATH = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/";
                string FILE = PATH + "MachinistOpener.json";

                if (!Directory.Exists(PATH))
                {
                    Directory.CreateDirectory(PATH);
                }

                // A saved file always wins over the built-in default, even when it holds only the
                // empty list that Clear leaves behind.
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
                var spells = new List<Action>();
                // Only non-PvP Machinist spells are kept; ordering by LevelAcquired ascending
                // lists a level 1 skill before a level 90 one, and every Action gets both flags
                // false.
                var query = from x in DataManager.SpellsWithJobsCache.Values where x.Job == ClassJobType.Machinist && x.IsPvP == false select x;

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
                // Reads the embedded default opener JSON as text from the assembly's manifest
                // resources.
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
            // This is the path GetInitialOpenerList reads. Serializing GuiOpenerList goes through
            // its getter first, so the list is loaded and the folder created before the file is
            // written.
            string FILE = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/MachinistOpener.json";
            var json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);

            File.WriteAllText(FILE, json);
        }

        private void AddOpener(Action spell)
        {
            if (spell == null) return;

            // No duplicate check is made, so the same spell can be added more than once; new
            // entries always go to the end of the opener.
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

            // An item not in the list is ignored, and no save is made for it.
            if (!GuiOpenerList.Contains(spell)) return;

            GuiOpenerList.Remove(spell);
            SaveOpener();
            return;
        }

        private void ClearOpener()
        {
            // Saving the empty list means the next load finds an existing file and shows no
            // entries instead of the default.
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
                    // Imported entries are appended in file order, so they fully replace the old
                    // contents.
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
            // Whether a file was chosen is judged from FileName, which stays empty when the dialog
            // is cancelled.
            dialog.ShowDialog();
            if (!string.IsNullOrEmpty(dialog.FileName))
            {
                var filePath = dialog.FileName;
                // Writes the same indented JSON that SaveOpener produces, but only to the chosen
                // path; the character's own opener file is not touched.
                var json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);

                File.WriteAllText(filePath, json);
            }
        }

        private void MoveSelectionUp(OpenerSpellInfo spell)
        {
            if (spell == null) return;

            // Passing Contains also means the list is not empty, so First below always has an item
            // to return.
            if (!GuiOpenerList.Contains(spell)) return;

            if (GuiOpenerList.First() == spell) return;

            // Example: for [A, B, C] and B, the index is 1 and Move(1, 0) gives [B, A, C].
            var index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index - 1);

            SaveOpener();
        }

        private void MoveSelectionDown(OpenerSpellInfo spell)
        {
            if (spell == null) return;

            if (!GuiOpenerList.Contains(spell)) return;

            // The last item has nothing below it, so it stays put and nothing is saved.
            if (GuiOpenerList.Last() == spell) return;

            // Example: for [A, B, C] and B, the index is 1 and Move(1, 2) gives [A, C, B].
            var index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index + 1);

            SaveOpener();
        }
        #endregion
    }
    #endregion
}
