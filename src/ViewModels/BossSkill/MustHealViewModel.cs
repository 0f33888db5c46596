using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using Newtonsoft.Json;
using ff14bot.Helpers;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;

namespace MelmeVan.ViewModels.BossSkill
{
    public class MustHealViewModel : INotifyPropertyChanged
    {
        // singleton instance
        public static MustHealViewModel Instance { get; set; } = new MustHealViewModel();
        ThreadSafeObservableCollection<BossSpellInfo> _mustHealList;

        public ICommand Save =>
            new DelegateCommand(SaveSpell);

        public ICommand Add =>
            new DelegateCommand<string>(AddSpell);

        public ICommand Remove =>
            new DelegateCommand<BossSpellInfo>(RemoveSpell);

        public ICommand Clear =>
            new DelegateCommand(ClearSpell);

        public ICommand MoveSpellUp =>
            new DelegateCommand<BossSpellInfo>(MoveSelectionUp);

        public ICommand MoveSpellDown =>
            new DelegateCommand<BossSpellInfo>(MoveSelectionDown);

        public ICommand SpellImportCommand =>
            new DelegateCommand(SpellImport);

        public ICommand SpellExportCommand =>
            new DelegateCommand(SpellExport);

        public ThreadSafeObservableCollection<BossSpellInfo> MustHealList
        {
            get => _mustHealList ?? (_mustHealList = new ThreadSafeObservableCollection<BossSpellInfo>(GetInitialMustHealList));
            set
            {
                if (Equals(MustHealList, value)) return;
                _mustHealList = value;

                // trigger all dependent properties to update
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Save)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Add)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Remove)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Clear)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MoveSpellUp)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MoveSpellDown)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SpellImportCommand)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SpellExportCommand)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MustHealList)));
            }
        }

        static IEnumerable<BossSpellInfo> GetInitialMustHealList
        {
            get
            {
                var filePath = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/BossSkill/";
                var fileName = filePath + "MustHeal.json";

                if (!Directory.Exists(filePath))
                    Directory.CreateDirectory(filePath);
                if(File.Exists(fileName))
                {
                    // load settings from file if exists
                    return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(File.ReadAllText(fileName));
                }
                else
                {
                    // load default settings if file did not exist yet
                    return DefaultMustHeal;
                }
            }
        }

        static IEnumerable<BossSpellInfo> DefaultMustHeal
        {
            get
            {
                var assembly = Assembly.GetExecutingAssembly();
                var resourceName = @"MelmeVan.Resources.BossSkill.json";

                string json = null;
                using (var stream = assembly.GetManifestResourceStream(resourceName))
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                            json = reader.ReadToEnd();

                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(json);
            }
        }

        public void SaveSpell()
        {
            var file = JsonSettings.CharacterSettingsDirectory + "/MelmeVan/BossSkill/" + "MustHeal.json";
            var serialized = JsonConvert.SerializeObject(MustHealList, Formatting.Indented);
            File.WriteAllText(file, serialized);
        }

        void AddSpell(string spell)
        {
            if (spell == null) return;
            var inputValue = new BossSpellInfo { SpellName = spell };
            MustHealList.Add(inputValue);
            SaveSpell();
        }

        void RemoveSpell(BossSpellInfo selectedSpell)
        {
            if (selectedSpell == null) return;
            if (!MustHealList.Contains(selectedSpell)) return;
            MustHealList.Remove(selectedSpell);
            SaveSpell();
        }

        void ClearSpell()
        {
            MustHealList.Clear();
            SaveSpell();
        }

        void SpellImport()
        {
            OpenFileDialog open = new OpenFileDialog { CheckFileExists = true }; //this is the target file.
            if (open.ShowDialog() == DialogResult.OK)
            {
                if (open.FileName.Trim() != string.Empty)
                {
                    using (StreamReader r = new StreamReader(open.FileName))
                    {
                        var json = r.ReadToEnd();
                        var items = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<BossSpellInfo>>(json);
                        if (items == null) return;
                        MustHealList.Clear();
                        foreach (BossSpellInfo s in items)
                            MustHealList.Add(s);
                    }
                }
            }
            SaveSpell();
        }

        public void SpellExport()
        {
            SaveFileDialog save = new SaveFileDialog { Filter = "Json (*.json)|*.json", DefaultExt = "json", AddExtension = true };
            save.ShowDialog();
            if (!string.IsNullOrEmpty(save.FileName))
            {
                var fileName = save.FileName;
                var serialized = JsonConvert.SerializeObject(MustHealList, Formatting.Indented);
                File.WriteAllText(fileName, serialized);
            }
        }

        void MoveSelectionUp(BossSpellInfo selectedSpell)
        {
            if (selectedSpell == null) return;
            if (!MustHealList.Contains(selectedSpell)) return;
            if (MustHealList.First() == selectedSpell) return;
            var indexSpell = MustHealList.IndexOf(selectedSpell);
            MustHealList.Move(indexSpell, indexSpell - 1);
            SaveSpell();
        }

        void MoveSelectionDown(BossSpellInfo selectedSpell)
        {
            if (selectedSpell == null) return;
            if (!MustHealList.Contains(selectedSpell)) return;
            if (MustHealList.Last() == selectedSpell) return;
            var indexSpell = MustHealList.IndexOf(selectedSpell);
            MustHealList.Move(indexSpell, indexSpell + 1);
            SaveSpell();
        }

        // this part is to auto gen onpropertychanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged((object) this, eventArgs);
        }
    }
}
