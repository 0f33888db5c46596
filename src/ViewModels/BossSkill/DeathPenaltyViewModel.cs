/*
 * Manages the ordered list of boss abilities whose hits carry a death penalty, and persists it per
 * character as DeathPenalty.json. BigDamagelist loads lazily from that file when it exists, or
 * from the embedded default resource when it does not. Every edit command works on that single
 * shared collection and then calls SaveSpell, so the file is rewritten after each change. Import
 * replaces the list's contents from a user-chosen JSON file, and export writes the list to one.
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

public class DeathPenaltyViewModel : INotifyPropertyChanged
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
    /// Shared instance for binding. Creating it does no file work, because the list is only loaded
    /// on its first read.
    /// </summary>
    public static DeathPenaltyViewModel Instance { get; set; } = new ();
    /// <summary>
    /// Null until BigDamagelist is first read, then the one collection that all commands modify.
    /// </summary>
    private ThreadSafeObservableCollection<BossSpellInfo> _bigDamagelist;

    /// <summary>
    /// Gets or sets the list of boss signature moves to be used.
    /// </summary>
    public ThreadSafeObservableCollection<BossSpellInfo> BigDamagelist
    {
        // The first read copies the saved or default entries into a new collection and caches it,
        // so later reads never go back to the file.
        get => _bigDamagelist ??= new ThreadSafeObservableCollection<BossSpellInfo>(GetInitialBigDamagelist);

        set
        {
            // Reading BigDamagelist runs the lazy getter, so setting the property before any read
            // loads the saved list first. An equal value is a no-op with no notices.
            if (Equals(BigDamagelist, value))
            {
                return;
            }

            _bigDamagelist = value;

            // Every command property is re-announced along with the list, so bound controls fetch
            // them again; each fetch builds a new DelegateCommand.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Save)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Add)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Remove)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Clear)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellUp)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.MoveSpellDown)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellImportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.SpellExportCommand)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.BigDamagelist)));
        }
    }
       

    /// <summary>
    /// Gets the initial list of BigDamagelist spells from the user's saved
    /// settings. If the file does not exist then it will use the
    /// list of <see cref="DefaultBigDamage"/> that is defined within
    /// the plugin's resource files.
    /// </summary>
    private static IEnumerable<BossSpellInfo> GetInitialBigDamagelist
    {
        get
        {
            // The subfolder is created here, since SaveSpell writes DeathPenalty.json without
            // creating any directory.
            var storageDir = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/";
            var storageFile = storageDir + @"DeathPenalty.json";
            if (!System.IO.Directory.Exists(storageDir))
            {
                System.IO.Directory.CreateDirectory(storageDir);
            }

            // A saved file is always preferred, even when it holds an empty array, so a cleared
            // list stays cleared on the next load.
            if (File.Exists(storageFile))
            {
                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(File.ReadAllText(storageFile));
                
            }

            // Only used while DeathPenalty.json does not exist. Nothing is written here; the file
            // appears on the first SaveSpell.
            return DefaultBigDamage;
        }
    }

    /// <summary>
    /// Gets the list of BigDamagelist damage spells loaded from the plugin's
    /// resource file that is stored as an embedded json file.
    /// </summary>
    private static IEnumerable<BossSpellInfo> DefaultBigDamage
    {
        get
        {
            var assembly = Assembly.GetExecutingAssembly();
            string resourceText = null;
            // Loads MelmeVan.Resources.BossSkill.json, the same resource read by the other two
            // boss-skill view models. resourceText remains null if the resource is absent.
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
    /// Saves the content of <see cref="BigDamagelist"/> to the user's
    /// storage directory in a Json file.
    /// </summary>
    public void SaveSpell()
    {
        // Has to stay equal to the path read by GetInitialBigDamagelist, otherwise saved edits are
        // not found on the next load.
        var storageFile = JsonSettings.CharacterSettingsDirectory + @"/MelmeVan/BossSkill/DeathPenalty.json";
        // Reading BigDamagelist before the write forces the first load if needed, which creates
        // the storage directory in time.
        var output = JsonConvert.SerializeObject(BigDamagelist, Formatting.Indented);

        File.WriteAllText(storageFile, output);
    }

    private void AddSpell(string spell)
    {
        // Only null is rejected. Empty or duplicate names still become new entries appended at the
        // end.
        if (spell == null)
        {
            return;
        }

        var spellObj = new BossSpellInfo()
        {
            SpellName = spell
        };

        this.BigDamagelist.Add(spellObj);

        this.SaveSpell();
    }    

    private void RemoveSpell(BossSpellInfo spell)
    {
        // Null or absent entries return early, so no save happens.
        if (spell == null || !this.BigDamagelist.Contains(spell))
        {
            return;
        }

        this.BigDamagelist.Remove(spell);

        this.SaveSpell();
    }    

    private void ClearSpell()
    {
        // Writes an empty array, which the loader later prefers over the defaults.
        this.BigDamagelist.Clear();

        this.SaveSpell();
    }

    private void SpellImport()
    {
        var dialog = new OpenFileDialog()
        {
            CheckFileExists = true
            
        };

        // The list changes only for an accepted dialog with a non-blank path. The SaveSpell call
        // after the block runs even on cancel.
        if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Trim() != string.Empty)
        {
            // Clearing after the file has been read as a list makes the import a replacement rather
            // than an append, and a file that fails to load changes nothing. Entries are added back
            // into the same instance, so views bound to it keep working.
            using var reader = new StreamReader(dialog.FileName);
            var imported = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(reader.ReadToEnd());
            if (imported == null)
            {
                return;
            }

            this.BigDamagelist.Clear();
            foreach (var result in imported)
            {
                this.BigDamagelist.Add(result);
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
            // The dialog result is not checked. A cancelled new dialog leaves FileName empty, and
            // the test above then writes nothing. AddExtension adds .json when the typed name
            // lacks it.
            var filename = dialog.FileName;
            var output = JsonConvert.SerializeObject(this.BigDamagelist, Formatting.Indented);

            File.WriteAllText(filename, output);
        }
    }

    private void MoveSelectionUp(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.BigDamagelist.Contains(spell))
        {
            return;
        }

        // The Contains check means the list is non-empty, so First() succeeds. The top entry stays
        // put and no save happens.
        if (this.BigDamagelist.First() == spell)
        {
            // It is at the top of the list already
            return;
        }

        var startIndex = this.BigDamagelist.IndexOf(spell);

        // Example: for [A, B, C] and spell B, IndexOf gives 1, and Move(1, 0) yields [B, A, C].
        this.BigDamagelist.Move(startIndex, startIndex - 1); //  Move up one.

        this.SaveSpell();
    }

    private void MoveSelectionDown(BossSpellInfo spell)
    {
        if (spell == null)
        {
            return;
        }

        if (!this.BigDamagelist.Contains(spell))
        {
            return;
        }

        // Last() is safe because Contains proved the list has items; the bottom entry returns
        // without a save.
        if (this.BigDamagelist.Last() == spell)
        {
            // It is at the bottom of the list already
            return;
        }

        var startIndex = this.BigDamagelist.IndexOf(spell);

        // Example: for [A, B, C] and spell A, Move(0, 1) yields [B, A, C]. The bottom guard keeps
        // startIndex + 1 below Count.
        this.BigDamagelist.Move(startIndex, startIndex + 1); // Move down one.

        this.SaveSpell();
    }

    #endregion Methods

    #region INotifyPropertyChanged

    /// <summary>
    /// Raised only by the BigDamagelist setter; command edits alter the collection's contents and
    /// do not fire it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion INotifyPropertyChanged
}
