/*
 * Holds the Bard opening sequence as an observable list of OpenerSpellInfo entries that the
 * settings screen binds to. It keeps that list saved as BardOpener.json in the character settings
 * folder. The list is built on the first read of GuiOpenerList, from the saved file if one exists
 * and from the embedded default otherwise. Every command the screen fires (add, remove, clear,
 * move, import) edits that one list and then writes it back through SaveOpener, so the file
 * follows each change. SearchList supplies the Bard and Archer abilities the user picks from, and
 * Instance is the shared object the screen uses.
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
    public class BardOpenerViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for GuiOpenerList. It stays null until the getter first reads it, and from
        /// then on it holds the one list that every command edits and SaveOpener writes.
        /// </summary>
        private ThreadSafeObservableCollection<OpenerSpellInfo> _guiOpenerList;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each command getter returns a new DelegateCommand wrapping one of the methods below, so
        /// a binding that reads the property again gets a fresh instance around the same method.
        /// </summary>
        public ICommand Save
        {
            get { return new DelegateCommand(SaveOpener); }
        }

        /// <summary>
        /// Add takes an entry from SearchList, while Remove and the two move commands take an entry
        /// that is already in GuiOpenerList.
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
                // The first read may touch the disk: it creates the Openers folder if needed and
                // loads the saved file or the embedded default. Later reads return the cached
                // list.
                return _guiOpenerList ??
                       (_guiOpenerList =
                           new ThreadSafeObservableCollection<OpenerSpellInfo>(GetInitialOpenerList));
            }

            set
            {
                // Comparing through the getter loads the list first if it has not been loaded yet.
                // Assigning the same list raises no notices.
                if (Equals(GuiOpenerList, value))
                {
                    return;
                }

                _guiOpenerList = value;
                // Notices go out for every command property as well as for the list itself, so
                // bindings read all of them again after the list object is replaced.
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
                // This is the same path that SaveOpener writes to, so a saved list is the one
                // loaded on the next start.
                string rotationDirectory = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/Openers/";
                string profilePath = rotationDirectory + "BardOpener.json";
                // The folder is created here even when no saved file exists yet, so a later
                // SaveOpener has somewhere to write.
                if (!Directory.Exists(rotationDirectory))
                {
                    Directory.CreateDirectory(rotationDirectory);
                }

                if (File.Exists(profilePath))
                {
                    // A saved file takes priority over the default even when it holds an empty
                    // array. A list cleared and saved therefore stays empty across restarts.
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
                // The resource MelmeVan.Resources.Opener.json is read as text. resourceString
                // stays null only when the resource is not found in this assembly.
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
            string profilePath = rotationDirectory + "BardOpener.json";
            // Reading GuiOpenerList here forces the first load before WriteAllText runs, so the
            // Openers folder already exists. The whole list is rewritten as indented JSON on every
            // call.
            string json = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);
            File.WriteAllText(profilePath, json);
        }

        private void AddOpener(Models.Action spell)
        {
            if (spell == null)
            {
                return;
            }

            // Only the id, name and pet and item flags are copied from the picked action. Each add
            // makes a new OpenerSpellInfo, even when the same action is added twice.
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

            // An entry that is not in the list, such as a stale selection, is ignored and nothing
            // is saved.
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
            // The file is read only when the dialog returns OK and the chosen name is not blank.
            // Its entries are appended in file order.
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

            // SaveOpener runs whether or not a file was chosen, so the saved file matches the list
            // as it stands after the import.
            SaveOpener();
        }

        public void OpenerExport()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter and AddExtension make a name typed without an extension end in .json.
            saveFileDialog.Filter = "Json (*.json)|*.json";
            saveFileDialog.DefaultExt = "json";
            saveFileDialog.AddExtension = true;
            saveFileDialog.ShowDialog();
            // Whether anything is written depends on FileName being non-empty. The JSON has the
            // same indented form that SaveOpener writes, so an exported file can be imported
            // again.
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

            // Contains is checked first, so the list is known to be non-empty when First() runs.
            // The top entry cannot move up.
            if (!GuiOpenerList.Contains(spell))
            {
                return;
            }

            if (GuiOpenerList.First() == spell)
            {
                return;
            }

            // Example: for [A, B, C] and spell B, index is 1, and Move(1, 0) gives [B, A, C],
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

            // Contains has already proved the list non-empty, so Last() is safe to call here. The
            // bottom entry is left in place.
            if (GuiOpenerList.Last() == spell)
            {
                return;
            }

            // Example: for [A, B, C] and spell B, index 1 moves to 2, giving [A, C, B].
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
                // Keeps the non-PvP spells of the Bard job and the Archer class, ordered by the
                // level at which they are acquired, so the picker runs from early to late
                // abilities.
                foreach (var s in DataManager.SpellsWithJobsCache.Values
                    .Where(r => (r.Job == ClassJobType.Bard || r.Job == ClassJobType.Archer) && !r.IsPvP).OrderBy(r=>r.LevelAcquired))
                {
                    // Each spell becomes a Models.Action built from its id and localized name,
                    // with the fixed trailing arguments false, false and 0.
                    Models.Action spell = new Models.Action(s.Id, s.LocalizedName, false, false, 0);
                    spells.Add(spell);
                }

                return spells;
            }
        }

        /// <summary>
        /// Every read of SearchList pulses the bot again, filters the spell cache again and builds
        /// a new collection.
        /// </summary>
        public ThreadSafeObservableCollection<Models.Action> SearchList => new ThreadSafeObservableCollection<Models.Action>(SpellsList);

        /// <summary>
        /// One shared instance, created when the type is first used. The public setter lets it be
        /// replaced.
        /// </summary>
        public static BardOpenerViewModel Instance { get; set; } = new BardOpenerViewModel();

        /// <summary>
        /// PropertyChanged is raised only when something has subscribed to it.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
