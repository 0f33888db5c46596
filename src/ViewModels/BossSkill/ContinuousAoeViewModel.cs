/*
 * Holds the ordered list of boss abilities that leave lasting area damage and mirrors it into
 * ContinuousAoe.json under the character settings directory. The first read of
 * ContinuousAoeDamageList fills the collection, preferring the saved file and otherwise using the
 * embedded defaults. From then on, that one instance is the only copy in memory. Every command
 * handler changes it and immediately saves it back, so the file always reflects the last command.
 * Import swaps in the contents of a chosen JSON file, and export writes the current list out to
 * one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Helpers;
using Newtonsoft.Json;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;

namespace MelmeVan.ViewModels.BossSkill;

public class ContinuousAoeViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// saving a spell.
    /// </summary>
    public ICommand Save => new DelegateCommand(SaveSpell);
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// adding a spell to our list.
    /// </summary>
    public ICommand Add => new DelegateCommand<string>(AddSpell);
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// removing a spell from our list.
    /// </summary>
    public ICommand Remove => new DelegateCommand<BossSpellInfo>(RemoveSpell);
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// clearing all spells from our list.
    /// </summary>
    public ICommand Clear => new DelegateCommand(ClearSpell);
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// moving a selected spell up 1 notch.
    /// </summary>
    public ICommand MoveSpellUp => new DelegateCommand<BossSpellInfo>(MoveSelectionUp);
    /// <summary>
    /// Gets or sets a <see cref="ICommand"/> to handle
    /// moving a selected spell down 1 notch.
    /// </summary>
    public ICommand MoveSpellDown => new DelegateCommand<BossSpellInfo>(MoveSelectionDown);

    /// <summary>
    /// Gets the import <see cref="ICommand"/> for this user control.
    /// </summary>
    public ICommand SpellImportCommand => new DelegateCommand(SpellImport);

    /// <summary>
    /// Gets the export <see cref="ICommand"/> for this user control.
    /// </summary>
    public ICommand SpellExportCommand => new DelegateCommand(SpellExport);
    #region Properties


    /// <summary>
    /// Static instance shared by the views. Constructing it touches no files, because the list
    /// waits for its first read.
    /// </summary>
    public static ContinuousAoeViewModel Instance { get; set; } = new ();
    /// <summary>
    /// Stays null until ContinuousAoeDamageList is first read; afterwards it is the single
    /// collection all handlers edit.
    /// </summary>
    private ThreadSafeObservableCollection<BossSpellInfo> _ContinuousAoeDamageList;

    /// <summary>
    /// Gets or sets the list of boss signature moves to be used.
    /// </summary>
    public ThreadSafeObservableCollection<BossSpellInfo> ContinuousAoeDamageList
    {
        // The loaded entries are copied into a new collection and cached, so later reads skip the
        // disk and return this instance.
        get => _ContinuousAoeDamageList ??= new ThreadSafeObservableCollection<BossSpellInfo>(GetInitialContinuousAoeDamageList);

        set
        {
            // The getter call here forces the lazy load when the field is still null. Assigning a
            // value equal to the current list returns without raising notices.
            if (Equals(ContinuousAoeDamageList, value))
            {
                return;
            }

            _ContinuousAoeDamageList = value;

            // Besides the list itself, each command property is announced, so bindings fetch them
            // again; every fetch creates a fresh DelegateCommand.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Save)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Add)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Remove)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Clear)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellUp)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellDown)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellImportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellExportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.ContinuousAoeDamageList)));
        }
    }
       

    /// <summary>
    /// Gets the initial list of ContinuousAoe spells from the user's saved
    /// settings. If the file does not exist then it will use the
    /// list of <see cref="DefaultContinuousAoeDamage"/> that is defined within
    /// the plugin's resource files.
    /// </summary>
    private static IEnumerable<BossSpellInfo> GetInitialContinuousAoeDamageList
    {
        get
        {
            // The subfolder is created up front because SaveSpell assumes it already exists when
            // it writes the file.
            var storageDir = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/";
            var storageFile = storageDir + @"ContinuousAoe.json";
            if (!System.IO.Directory.Exists(storageDir))
            {
                System.IO.Directory.CreateDirectory(storageDir);
            }

            // Any existing file is used as is. An empty array there means an empty list, not the
            // defaults.
            if (File.Exists(storageFile))
            {
                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(File.ReadAllText(storageFile));
                
            }

            // Used only while ContinuousAoe.json is absent. The defaults are not written to disk
            // until a command calls SaveSpell.
            return DefaultContinuousAoeDamage;
        }
    }

    /// <summary>
    /// Gets the list of ContinuousAoe damage spells loaded from the plugin's
    /// resource file that is stored as an embedded json file.
    /// </summary>
    private static IEnumerable<BossSpellInfo> DefaultContinuousAoeDamage
    {
        get
        {
            var assembly = Assembly.GetExecutingAssembly();
            string resourceText = null;
            // Reads MelmeVan.Resources.BossSkill.json, the same resource the area-damage and
            // death-penalty view models load. A missing resource leaves resourceText null.
            using (var stream = assembly.GetManifestResourceStream("MelmeVan.Resources.BossSkill.json"))
            {
                if (stream != null)
                    using (var reader = new StreamReader(stream))
                    {
                        resourceText = reader.ReadToEnd();
                    }
            }
            
            return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(resourceText);
        }
    }
    #endregion Properties

    #region Methods
    
    /// <summary>
    /// Saves the content of <see cref="ContinuousAoeDamageList"/> to the user's
    /// storage directory in a Json file.
    /// </summary>
    public void SaveSpell()
    {
        // Kept identical to the path read by GetInitialContinuousAoeDamageList so that saved edits
        // load next time.
        var storageFile = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/ContinuousAoe.json";
        // Touching ContinuousAoeDamageList first guarantees the lazy load has run and the
        // directory exists before the write.
        var output = JsonConvert.SerializeObject(ContinuousAoeDamageList, Formatting.Indented);

        File.WriteAllText(storageFile, output);
    }

    private void AddSpell(string spell)
    {
        // A null name is dropped. Empty strings and repeated names are accepted and appended as
        // separate entries.
        if (spell == null)
        {
            return;
        }

        var spellObj = new BossSpellInfo()
        {
            SpellName = spell
        };

        // Appended at the end, then written to disk at once.
        this.ContinuousAoeDamageList.Add(spellObj);

        this.SaveSpell();
    }    

    private void RemoveSpell(BossSpellInfo spell)
    {
        // Nothing is removed or saved for a null or absent entry.
        if (spell == null || !this.ContinuousAoeDamageList.Contains(spell))
        {
            return;
        }

        this.ContinuousAoeDamageList.Remove(spell);

        this.SaveSpell();
    }    

    private void ClearSpell()
    {
        // The saved file then holds an empty array, and the next load keeps it empty instead of
        // falling back to the defaults.
        this.ContinuousAoeDamageList.Clear();

        this.SaveSpell();
    }

    private void SpellImport()
    {
        var dialog = new OpenFileDialog()
        {
            CheckFileExists = true
            
        };

        // Cancelling, or a blank path, skips the replacement; the SaveSpell call after the block
        // runs either way.
        if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Trim() != string.Empty)
        {
            // Clearing once the file has been read as a list makes import a full replacement, and a
            // file that fails to load leaves the list as it is. The entries are re-added into the
            // existing instance, so bound views stay attached to it.
            using var reader = new StreamReader(dialog.FileName);
            var imported = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(reader.ReadToEnd());
            if (imported == null)
            {
                return;
            }

            this.ContinuousAoeDamageList.Clear();
            foreach (var result in imported)
            {
                this.ContinuousAoeDamageList.Add(result);
            }
        }

        this.SaveSpell();
    }

    public void SpellExport()
    {
        // Configure save file dialog box
        var dialog = new SaveFileDialog
        {
            Filter = "Json (*.json)|*.json",// Filter files by extension
            DefaultExt = "json",
            AddExtension = true
        };

        // Show save file dialog box
        dialog.ShowDialog();

        // Save document
        if (!string.IsNullOrEmpty(dialog.FileName))
        {
            // The dialog's return value is ignored. Cancelling leaves FileName empty on a new
            // dialog, so no file is written. AddExtension supplies .json when the user omits it.
            var filename = dialog.FileName;
            var output = JsonConvert.SerializeObject(this.ContinuousAoeDamageList, Formatting.Indented);

            File.WriteAllText(filename, output);
        }
    }

    private void MoveSelectionUp(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.ContinuousAoeDamageList.Contains(spell))
        {
            return;
        }

        // First() is reached only after Contains succeeded, so the list has at least one item. The
        // top entry returns without a save.
        if (this.ContinuousAoeDamageList.First() == spell)
        {
            // It is at the top of the list already
            return;
        }

        var startIndex = this.ContinuousAoeDamageList.IndexOf(spell);

        // Example: for [A, B, C] and spell B, startIndex is 1, and Move(1, 0) yields [B, A, C].
        this.ContinuousAoeDamageList.Move(startIndex, startIndex - 1); //  Move up one.

        this.SaveSpell();
    }

    private void MoveSelectionDown(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.ContinuousAoeDamageList.Contains(spell))
        {
            return;
        }

        // A non-empty list is guaranteed by the Contains check, so Last() is safe; the bottom
        // entry is left in place and nothing is saved.
        if (this.ContinuousAoeDamageList.Last() == spell)
        {
            // It is at the bottom of the list already
            return;
        }

        var startIndex = this.ContinuousAoeDamageList.IndexOf(spell);

        // Example: for [A, B, C] and spell B, Move(1, 2) yields [A, C, B]. The bottom guard keeps
        // the target index within the list.
        this.ContinuousAoeDamageList.Move(startIndex, startIndex + 1); // Move down one.

        this.SaveSpell();
    }

    #endregion Methods

    #region INotifyPropertyChanged

    /// <summary>
    /// Fired only from the ContinuousAoeDamageList setter; additions, removals and moves do not
    /// raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion INotifyPropertyChanged
}
