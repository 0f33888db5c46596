/*
 * Keeps an ordered, editable list of boss area-damage abilities for the settings view, and keeps
 * it in step with a per-character Aoe.json file. The list loads lazily on the first read of
 * AoeDamageList. It comes from the saved file if one exists, otherwise from the embedded default
 * resource. Each bound command edits that one shared collection in place and then calls SaveSpell,
 * so the file is rewritten after every add, remove, clear, move or import. Export writes the same
 * JSON to a file the user picks, and import replaces the whole list from such a file.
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

public class AoeViewModel : INotifyPropertyChanged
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
    /// Shared instance for the views to bind to. Creating it reads nothing from disk, because the
    /// list loads only when AoeDamageList is first read.
    /// </summary>
    public static AoeViewModel Instance { get; set; } = new ();
    /// <summary>
    /// Null until the getter first runs; after that it holds the working collection that every
    /// command mutates.
    /// </summary>
    private ThreadSafeObservableCollection<BossSpellInfo> _aoeDamageList;

    /// <summary>
    /// Gets or sets the list of boss signature moves to be used.
    /// </summary>
    public ThreadSafeObservableCollection<BossSpellInfo> AoeDamageList
    {
        // The first read copies the saved or default entries into a new collection and keeps it.
        // Later reads return that same instance, so the file is never reread while this object
        // lives.
        get => _aoeDamageList ??= new ThreadSafeObservableCollection<BossSpellInfo>(GetInitialAoeDamageList);

        set
        {
            // Reading AoeDamageList runs the lazy getter, so an assignment made while the field is
            // still null loads the saved list first and compares against it. An equal value
            // changes nothing and raises no event.
            if (Equals(AoeDamageList, value))
            {
                return;
            }

            _aoeDamageList = value;

            // Notices go out for every command property as well as the list, so bound controls
            // re-read their commands; each read builds a new DelegateCommand.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Save)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Add)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Remove)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Clear)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellUp)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellDown)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellImportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellExportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.AoeDamageList)));
        }
    }
       

    /// <summary>
    /// Gets the initial list of AOE spells from the user's saved
    /// settings. If the file does not exist then it will use the
    /// list of <see cref="DefaultAoeDamage"/> that is defined within
    /// the plugin's resource files.
    /// </summary>
    private static IEnumerable<BossSpellInfo> GetInitialAoeDamageList
    {
        get
        {
            // The directory is created here because SaveSpell writes Aoe.json without creating any
            // folder.
            var storageDir = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/";
            var storageFile = storageDir + @"Aoe.json";
            if (!System.IO.Directory.Exists(storageDir))
            {
                System.IO.Directory.CreateDirectory(storageDir);
            }

            // A saved file wins even when it holds an empty array, so a cleared list stays empty
            // on the next load instead of reverting to the defaults.
            if (File.Exists(storageFile))
            {
                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(File.ReadAllText(storageFile));
                
            }

            // Reached only when no Aoe.json exists yet; nothing is written here, and the file
            // first appears on the next SaveSpell.
            return DefaultAoeDamage;
        }
    }

    /// <summary>
    /// Gets the list of AOE damage spells loaded from the plugin's
    /// resource file that is stored as an embedded json file.
    /// </summary>
    private static IEnumerable<BossSpellInfo> DefaultAoeDamage
    {
        get
        {
            var assembly = Assembly.GetExecutingAssembly();
            string resourceText = null;
            // This is the same resource name the other two boss-skill view models read.
            // resourceText stays null when no resource of that name is found.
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
    /// Saves the content of <see cref="AoeDamageList"/> to the user's
    /// storage directory in a Json file.
    /// </summary>
    public void SaveSpell()
    {
        // Must match the path built in GetInitialAoeDamageList, or saved edits are not picked up
        // on the next load.
        var storageFile = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/Aoe.json";
        // Reading AoeDamageList before writing triggers the first load if needed, which creates
        // the storage directory before WriteAllText runs.
        var output = JsonConvert.SerializeObject(AoeDamageList, Formatting.Indented);

        File.WriteAllText(storageFile, output);
    }

    private void AddSpell(string spell)
    {
        // Null is ignored, but an empty name, or one already in the list, is still added as a new
        // entry at the end.
        if (spell == null)
        {
            return;
        }

        var spellObj = new BossSpellInfo()
        {
            SpellName = spell
        };

        this.AoeDamageList.Add(spellObj);

        this.SaveSpell();
    }    

    private void RemoveSpell(BossSpellInfo spell)
    {
        // A null or unknown entry returns before SaveSpell, so the file is left untouched.
        if (spell == null || !this.AoeDamageList.Contains(spell))
        {
            return;
        }

        this.AoeDamageList.Remove(spell);

        this.SaveSpell();
    }    

    private void ClearSpell()
    {
        // Saving after clearing writes an empty array, which the loader then prefers over the
        // defaults.
        this.AoeDamageList.Clear();

        this.SaveSpell();
    }

    private void SpellImport()
    {
        var dialog = new OpenFileDialog()
        {
            CheckFileExists = true
            
        };

        // Only an accepted dialog with a non-blank path changes the list. SaveSpell below still
        // runs on cancel and rewrites the unchanged list.
        if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Trim() != string.Empty)
        {
            // Emptied once the file has been read as a list, so imported entries replace the
            // current ones rather than append, and a file that fails to load leaves them as they
            // are. Adding them one by one keeps the same collection instance that views are bound to.
            using var reader = new StreamReader(dialog.FileName);
            var imported = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(reader.ReadToEnd());
            if (imported == null)
            {
                return;
            }

            this.AoeDamageList.Clear();
            foreach (var result in imported)
            {
                this.AoeDamageList.Add(result);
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
            // The dialog result is not checked. A fresh dialog that is cancelled leaves FileName
            // empty, and the test above then skips writing. AddExtension appends .json when the
            // typed name has none.
            var filename = dialog.FileName;
            var output = JsonConvert.SerializeObject(this.AoeDamageList, Formatting.Indented);

            File.WriteAllText(filename, output);
        }
    }

    private void MoveSelectionUp(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.AoeDamageList.Contains(spell))
        {
            return;
        }

        // Contains has already shown the list is non-empty, so First() has an element. The top
        // item returns without saving.
        if (this.AoeDamageList.First() == spell)
        {
            // It is at the top of the list already
            return;
        }

        var startIndex = this.AoeDamageList.IndexOf(spell);

        // Example: for [A, B, C] and spell C, IndexOf gives 2, and Move(2, 1) yields [A, C, B].
        this.AoeDamageList.Move(startIndex, startIndex - 1); //  Move up one.

        this.SaveSpell();
    }

    private void MoveSelectionDown(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.AoeDamageList.Contains(spell))
        {
            return;
        }

        // Last() cannot fail here because Contains proved the list non-empty; the bottom item
        // cannot move down.
        if (this.AoeDamageList.Last() == spell)
        {
            // It is at the bottom of the list already
            return;
        }

        var startIndex = this.AoeDamageList.IndexOf(spell);

        // Example: for [A, B, C] and spell A, Move(0, 1) yields [B, A, C]. The bottom-item guard
        // keeps startIndex + 1 in range.
        this.AoeDamageList.Move(startIndex, startIndex + 1); // Move down one.

        this.SaveSpell();
    }

    #endregion Methods

    #region INotifyPropertyChanged

    /// <summary>
    /// Raised only by the AoeDamageList setter; command edits change the collection's
    /// contents, not this property.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion INotifyPropertyChanged
}
