using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using ff14bot;
using ff14bot.Behavior;
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.CompilerServices;
using Clio.Utilities;
using ff14bot.Objects;
using Newtonsoft.Json.Linq;
using MelmeVan.Commands;
using MelmeVan.Models;
using MelmeVan.Utilities;
using Action = MelmeVan.Models.Action;

namespace MelmeVan.ViewModels.Openers
{
    public class SummonerOpenerViewModel : INotifyPropertyChanged
    {
        public static SummonerOpenerViewModel Instance { get; set; } = new SummonerOpenerViewModel();
        public ICommand Save
        {
            get
            {
                return new DelegateCommand(this.SaveOpener);
            }
        }
        public ICommand Add
        {
            get
            {
                return new DelegateCommand<Action>(this.AddOpener);
            }
        }

        public ICommand Remove
        {
            get
            {
                return new DelegateCommand<OpenerSpellInfo>(this.RemoveOpener);
            }
        }
        public ICommand Clear
        {
            get
            {
                return new DelegateCommand(this.ClearOpener);
            }
        }
        public ICommand MoveOpenerUp
        {
            get
            {
                return new DelegateCommand<OpenerSpellInfo>(this.MoveSelectionUp);
            }
        }
        public ICommand MoveOpenerDown
        {
            get
            {
                return new DelegateCommand<OpenerSpellInfo>(this.MoveSelectionDown);
            }
        }
        public ICommand OpenerImportCommand
        {
            get
            {
                return new DelegateCommand(this.OpenerImport);
            }
        }
        public ICommand OpenerExportCommand
        {
            get
            {
                return new DelegateCommand(this.OpenerExport);
            }
        }

        private ThreadSafeObservableCollection<OpenerSpellInfo> _guiOpenerList;
        public ThreadSafeObservableCollection<OpenerSpellInfo> GuiOpenerList
        {
            get
            {
                if (_guiOpenerList == null)
                {
                    _guiOpenerList = new ThreadSafeObservableCollection<OpenerSpellInfo>(GetInitialOpenerList);
                }
                return _guiOpenerList;
            }
            set
            {
                if (Equals(this.GuiOpenerList, value))
                {
                    return;
                }
                _guiOpenerList = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Save)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Add)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Remove)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Clear)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(MoveOpenerUp)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(MoveOpenerDown)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(OpenerImportCommand)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(OpenerExportCommand)));
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(GuiOpenerList)));
            }
        }

        private static IEnumerable<OpenerSpellInfo> GetInitialOpenerList
        {
            get
            {
                string openerDir = $"{JsonSettings.CharacterSettingsDirectory}/MelmeVan/Openers/";
                string openerFile = openerDir + "SummonerOpener.json";
                if (!Directory.Exists(openerDir))
                {
                    Directory.CreateDirectory(openerDir);
                }

                if (File.Exists(openerFile))
                {
                    return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(File.ReadAllText(openerFile));
                }

                return DefaultOpener;
            }
        }

        private static IEnumerable<OpenerSpellInfo> DefaultOpener
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string resourceText = null;
                using (Stream stream = assembly.GetManifestResourceStream("MelmeVan.Resources.Opener.json"))
                {
                    if (stream != null)
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            resourceText = reader.ReadToEnd();
                        }
                    }
                }

                return JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(resourceText);
            }
        }
        public void SaveOpener()
        {
            string openerFile = $"{JsonSettings.CharacterSettingsDirectory}/MelmeVan/Openers/SummonerOpener.json";
            string jsonData = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);
            File.WriteAllText(openerFile, jsonData);
        }

        private void AddOpener(Action spell)
        {
            if (spell == null)
            {
                return;
            }
            OpenerSpellInfo spellInfo = new OpenerSpellInfo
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
            var dialog = new System.Windows.Forms.OpenFileDialog {CheckFileExists = true};

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                dialog.FileName.Trim() != string.Empty)
            {
                using (StreamReader reader = new StreamReader(dialog.FileName))
                {
                    var opener = JsonConvert.DeserializeObject<ThreadSafeObservableCollection<OpenerSpellInfo>>(reader.ReadToEnd());
                    if (opener == null)
                    {
                        return;
                    }

                    GuiOpenerList.Clear();
                    foreach (OpenerSpellInfo spellInfo in opener)
                    {
                        GuiOpenerList.Add(spellInfo);
                    }
                }
            }
            SaveOpener();
        }

        public void OpenerExport()
        {
            var dialog = new System.Windows.Forms.SaveFileDialog
                {Filter = @"Json (*.json)|*.json", DefaultExt = "json", AddExtension = true};

            dialog.ShowDialog();

            if (string.IsNullOrEmpty(dialog.FileName))
            {
                return;
            }

            var openerFile = dialog.FileName;
            var jsonData = JsonConvert.SerializeObject(GuiOpenerList, Formatting.Indented);
            File.WriteAllText(openerFile, jsonData);
        }

        private void MoveSelectionUp(OpenerSpellInfo spell)
        {
            if (spell == null)
            {
                return;
            }

            if (!GuiOpenerList.Contains(spell))
            {
                return;
            }

            if (GuiOpenerList.First() == spell)
            {
                return;
            }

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

            if (GuiOpenerList.Last() == spell)
            {
                return;
            }

            int index = GuiOpenerList.IndexOf(spell);
            GuiOpenerList.Move(index, index + 1);
            SaveOpener();
        }
        private static IEnumerable<Action> SpellsList
        {
            get
            {
                Pulsator.Pulse(PulseFlags.All);
                List<Action> spells = new List<Action>();
                var swiftcast = new Action(7561, "即刻咏唱");

                spells.Add(swiftcast);

                foreach (var r in DataManager.SpellsWithJobsCache.Values
                    .Where(r => (r.Job == ClassJobType.Summoner || r.Job == ClassJobType.Arcanist) && !r.IsPvP)
                    .OrderBy(r => r.LevelAcquired))
                {     
                    spells.Add(new Action(r.Id, r.LocalizedName));
                }

                return spells;
            }
        }

        public ThreadSafeObservableCollection<Action> SearchList
        {
            get
            {
                return new ThreadSafeObservableCollection<Action>(SpellsList);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
		
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if(propertyChanged != null)
			{
				propertyChanged(this, eventArgs);
			}
		}
    }
}
