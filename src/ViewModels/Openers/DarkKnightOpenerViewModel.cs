/*
 * Holds the Dark Knight opening sequence as a bindable list of OpenerSpellInfo entries and keeps
 * it saved as DarkKnightOpener.json in the character settings folder. GuiOpenerList loads itself
 * on first read, from that file when it exists and otherwise from the embedded default. Each
 * screen command (add, remove, clear, reorder, import) changes the one shared list and then calls
 * SaveOpener, so the saved file always follows the screen. Export writes the list to a file the
 * user chooses. SearchList offers the Dark Knight abilities to pick from, and Instance is the
 * object the screen binds to.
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
using Newtonsoft.Json;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;

namespace MelmeVan.ViewModels.Openers
{
    public class DarkKnightOpenerViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until GuiOpenerList is first read. After that it holds the single list that all
        /// commands and SaveOpener work on.
        /// </summary>
        private ThreadSafeObservableCollection<OpenerSpellInfo> _guiOpenerList;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each command property builds a new DelegateCommand on every read, always wrapping the
        /// same private or public method.
        /// </summary>
        public ICommand Save
        {
            get { return new DelegateCommand(SaveOpener); }
        }

        /// <summary>
        /// Add receives a picked Models.Action from SearchList. Remove and the move commands
        /// receive an OpenerSpellInfo that is already in the list.
        /// </summary>
        public ICommand Add
        {
            get { return new DelegateCommand<Models.Action>(AddOpener); }
        }

        public ICommand Remove
        {
            get { return new DelegateCommand<OpenerSpellInfo>(RemoveOpener); }
        }

        public ICommand Clear
        {
            get { return new DelegateCommand(ClearOpener); }
        }

        public ICommand MoveOpenerUp
        {
            get { return new DelegateCommand<OpenerSpellInfo>(MoveSelectionUp); }
        }

        public ICommand MoveOpenerDown
        {
            get { return new DelegateCommand<OpenerSpellInfo>(MoveSelectionDown); }
        }
        
        public ICommand OpenerImportCommand
        {
            get { return new DelegateCommand(OpenerImport); }
        }

        public ICommand OpenerExportCommand
        {
            get { return new DelegateCommand(OpenerExport); }
        }

        public ThreadSafeObservableCollection<OpenerSpellInfo> GuiOpenerList
        {
            get
            {
                // The load runs once: it may create the folder and read a file or the embedded
                // resource, and every later read returns the cached collection.
                return _guiOpenerList ??
                       (_guiOpenerList =
                           new ThreadSafeObservableCollection<OpenerSpellInfo>(GetInitialOpenerList));
            }

            set
            {
                // Going through the getter loads the list before the comparison. Setting the same
                // list again raises no notices.
                if (Equals(GuiOpenerList, value))
                {
                    return;
                }

                _guiOpenerList = value;
                // The command properties and the list are all announced as changed, so bindings
                // pick them up again after the list object is swapped.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Save)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Add)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Remove)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Clear)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MoveOpenerUp)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MoveOpenerDown)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpenerImportCommand)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpenerExportCommand)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuiOpenerList)));
            }
        }


        private static IEnumerable<OpenerSpellInfo> GetInitialOpenerList
        {
            get
            {
                // SaveOpener builds the same path, so what is saved here is what loads next time.
                string rotationDirectory = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/";
                string profilePath = rotationDirectory + "DarkKnightOpener.json";
                // The folder is created even when there is no saved file yet, which a later save
                // depends on.
                if (!Directory.Exists(rotationDirectory))
                {
                    Directory.CreateDirectory(rotationDirectory);
                }

                if (File.Exists(profilePath))
                {
                    // An existing saved file is always used, even when it holds an empty array, so
                    // a cleared list stays cleared after a restart.
                    return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(File.ReadAllText(profilePath));
                }
                
                return DefaultOpener;
            }
        }

        private static IEnumerable<OpenerSpellInfo> DefaultOpener
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string resourceString = null;
                // Reads the embedded MelmeVan.Resources.Opener.json as text. resourceString is
                // left null only if that resource cannot be found.
                using (Stream resource = assembly.GetManifestResourceStream("MelmeVan.Resources.Opener.json"))
                {
                    if (resource != null)
                    {
                        using (StreamReader reader = new StreamReader(resource))
                        {
                            resourceString = reader.ReadToEnd();
                        }
                    }
                }

                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(resourceString);
            }
        }

        public void SaveOpener()
        {
            string rotationDirectory = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/";
            string profilePath = rotationDirectory + "DarkKnightOpener.json";
            // The getter runs before WriteAllText, so on first use the folder is created before
            // the write. The full list is written as indented JSON each time.
            string json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);
            File.WriteAllText(profilePath, json);
        }

        private void AddOpener(Models.Action spell)
        {
            if (spell == null)
            {
                return;
            }

            // A new entry is built from the action's id, name and pet and item flags. Adding one
            // action twice gives two separate entries.
            var spellInfo = new OpenerSpellInfo
            {
                SpellId = spell.Id,
                SpellName = spell.Name,
                IsPet = spell.IsPet,
                IsItem = spell.IsItem
            };

            GuiOpenerList.Add(spellInfo);
            SaveOpener();
        }

        private void RemoveOpener(OpenerSpellInfo spell)
        {
            if (spell == null)
            {
                return;
            }

            // A spell that is not in the list is skipped and nothing is saved.
            if (!GuiOpenerList.Contains(spell))
            {
                return;
            }

            GuiOpenerList.Remove(spell);
            SaveOpener();
        }

        private void ClearOpener()
        {
            GuiOpenerList.Clear();
            SaveOpener();
        }

        private void OpenerImport()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            // Only an OK result with a non-blank file name leads to a read. The imported entries
            // are appended in the order they appear in the file.
            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Trim() != string.Empty)
            {
                using (StreamReader reader = new StreamReader(openFileDialog.FileName))
                {
                    var opener = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(reader.ReadToEnd());
                    if (opener == null)
                    {
                        return;
                    }

                    GuiOpenerList.Clear();
                    foreach (var t in opener)
                    {
                        GuiOpenerList.Add(t);
                    }
                }
            }

            // The save runs after the dialog whatever its outcome, so the file on disk matches the
            // list as it stands.
            SaveOpener();
        }

        public void OpenerExport()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // With this filter and AddExtension on, a bare name gets the .json extension.
            saveFileDialog.Filter = "Json (*.json)|*.json";
            saveFileDialog.DefaultExt = "json";
            saveFileDialog.AddExtension = true;
            saveFileDialog.ShowDialog();
            // A non-empty FileName decides whether anything is written. The output has the same
            // format as the saved file, so it can be imported again.
            if (!string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                string exportFile = saveFileDialog.FileName;
                string json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);
                File.WriteAllText(exportFile, json);
            }
        }

        private void MoveSelectionUp(OpenerSpellInfo spell)
        {
            if (spell == null)
            {
                return;
            }

            // Checking Contains first means the list holds at least one entry when First() runs.
            // The first entry stays where it is.
            if (!GuiOpenerList.Contains(spell))
            {
                return;
            }

            if (GuiOpenerList.First() == spell)
            {
                return;
            }

            // Example: for [A, B, C], moving C up finds index 2, and Move(2, 1) gives [A, C, B],
            // which is then saved.
            int index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index - 1);
            SaveOpener();
        }

        private void MoveSelectionDown(OpenerSpellInfo spell)
        {
            if (spell == null)
            {
                return;
            }

            if (!GuiOpenerList.Contains(spell))
            {
                return;
            }

            // The last entry cannot move down. The earlier Contains check means Last() always has
            // an element to return.
            if (GuiOpenerList.Last() == spell)
            {
                return;
            }

            // Example: for [A, B, C], moving A down finds index 0, and Move(0, 1) gives [B, A, C].
            int index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index + 1);
            SaveOpener();
        }
        
        private static IEnumerable<Models.Action> SpellsList
        {
            get
            {
                Pulsator.Pulse(PulseFlags.All);

                List<Models.Action> spells = new List<Models.Action>();
                // Only non-PvP spells of the Dark Knight job itself are kept, sorted by the level
                // at which they are acquired.
                foreach (var s in DataManager.SpellsWithJobsCache.Values
                    .Where(r => (r.Job == ClassJobType.DarkKnight) && !r.IsPvP).OrderBy(r=>r.LevelAcquired))
                {
                    // Each match becomes a Models.Action from its id and localized name, with the
                    // fixed trailing arguments false, false and 0.
                    Models.Action spell = new Models.Action(s.Id, s.LocalizedName, false, false, 0);
                    spells.Add(spell);
                }

                return spells;
            }
        }

        /// <summary>
        /// Reading SearchList pulses the bot, filters the cache again and returns a fresh
        /// collection every time.
        /// </summary>
        public ThreadSafeObservableCollection<Models.Action> SearchList => new ThreadSafeObservableCollection<Models.Action>(SpellsList);

        /// <summary>
        /// One shared instance, created when the type is first used. The setter allows it to be
        /// replaced.
        /// </summary>
        public static DarkKnightOpenerViewModel Instance { get; set; } = new DarkKnightOpenerViewModel();

        /// <summary>
        /// The event is invoked only when it has subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
