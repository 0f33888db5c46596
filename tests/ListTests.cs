/* Boss-skill and opener list editors: commands edit the list and its file, a fresh view model reads it back. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using MelmeVan.Example;
using MelmeVan.Models;
using Newtonsoft.Json;
using MelmeVan.ViewModels.BossSkill;
using MelmeVan.ViewModels.Openers;
using Xunit;

public class ListTests
{
    [Fact]
    public void AoeListStartsFromDefaultsAndItsCommandsRewriteTheFile()
    {
        World.Set(ClassJobType.Gunbreaker);
        var vm = new AoeViewModel();
        var list = vm.AoeDamageList;
        Assert.Empty(list);
        foreach (var name in new[] { "A", "B", "C", null }) vm.Add.Execute(name);
        vm.MoveSpellUp.Execute(list[0]);
        vm.MoveSpellDown.Execute(list[2]);
        vm.MoveSpellUp.Execute(list[2]);
        vm.MoveSpellDown.Execute(list[0]);
        vm.Remove.Execute(list[2]);
        Assert.Equal(new[] { "C", "A" }, new AoeViewModel().AoeDamageList.Select(s => s.SpellName));
        vm.Clear.Execute(null);
        Assert.Empty(new AoeViewModel().AoeDamageList);
    }

    [Fact]
    public void NinjaOpenerAddsFromSearchListOfHandListedThenNinjaAndRogueActionsByLevel()
    {
        World.Set(ClassJobType.Gunbreaker);
        DataManager.SpellCache = new Dictionary<uint, SpellData>
        {
            [1] = new SpellData { Id = 1, Name = "Hide", Job = ClassJobType.Ninja, LevelAcquired = 30 },
            [2] = new SpellData { Id = 2, Name = "Spinning Edge", Job = ClassJobType.Rogue, LevelAcquired = 1 },
            [3] = new SpellData { Id = 3, Name = "Fast Blade", Job = ClassJobType.Paladin, LevelAcquired = 1 },
            [4] = new SpellData { Id = 4, Name = "Mug", Job = ClassJobType.Ninja, LevelAcquired = 15, IsPvP = true }
        };
        var vm = new NinjaOpenerViewModel();
        var search = vm.SearchList;
        Assert.Equal(new uint[] { 2265, 2266, 2267, 2268, 2269, 2270, 2271, 16491, 16492, 2, 1 }, search.Select(a => a.Id));
        vm.Add.Execute(search.Last());
        var step = new NinjaOpenerViewModel().GuiOpenerList.Single();
        Assert.Equal((1u, "Hide"), (step.SpellId, step.SpellName));
    }

    private static readonly Dictionary<string, Func<(IList List, ICommand Import)>> Editors = new Dictionary<string, Func<(IList, ICommand)>>
    {
        ["BossSkill/Aoe"] = () => { var vm = new AoeViewModel(); return (vm.AoeDamageList, vm.SpellImportCommand); },
        ["BossSkill/ContinuousAoe"] = () => { var vm = new ContinuousAoeViewModel(); return (vm.ContinuousAoeDamageList, vm.SpellImportCommand); },
        ["BossSkill/DeathPenalty"] = () => { var vm = new DeathPenaltyViewModel(); return (vm.BigDamagelist, vm.SpellImportCommand); },
        ["BossSkill/MustHeal"] = () => { var vm = new MustHealViewModel(); return (vm.MustHealList, vm.SpellImportCommand); },
        ["BossSkill/Repels"] = () => { var vm = new RepelsViewModel(); return (vm.RepelsSpellList, vm.SpellImportCommand); },
        ["Openers/BardOpener"] = () => { var vm = new BardOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); },
        ["Openers/DarkKnightOpener"] = () => { var vm = new DarkKnightOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); },
        ["Openers/MachinistOpener"] = () => { var vm = new MachinistOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); },
        ["Openers/NinjaOpener"] = () => { var vm = new NinjaOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); },
        ["Openers/SamuraiOpener"] = () => { var vm = new SamuraiOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); },
        ["Openers/SummonerOpener"] = () => { var vm = new SummonerOpenerViewModel(); return (vm.GuiOpenerList, vm.OpenerImportCommand); }
    };

    /// <summary>
    /// Runs an import and answers its file dialog as a user does: opens the file, or cancels where there is none.
    /// </summary>
    private static void Import(ICommand import, string file)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            timer.Stop();
            Form dialog = Application.OpenForms[0];
            if (file == null)
            {
                dialog.CancelButton.PerformClick();
                return;
            }
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => all(x).Prepend(x));
            all(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.AcceptButton.PerformClick();
        };
        timer.Start();
        try { import.Execute(null); }
        finally { timer.Dispose(); }
    }

    public static IEnumerable<object[]> EditorNames => Editors.Keys.Select(name => new object[] { name });

    [Theory]
    [MemberData(nameof(EditorNames))]
    public void ImportKeepsTheListWhenCancelledOrTheFileIsNoListAndReplacesItOtherwise(string editor)
    {
        World.Set(ClassJobType.Gunbreaker);
        string dir = JsonSettings.CharacterSettingsDirectory, saved = Path.Combine(dir, "MelmeVan", editor + ".json");
        Directory.CreateDirectory(Path.GetDirectoryName(saved));
        File.WriteAllText(saved, "[{\"SpellName\":\"A\"}]");
        File.WriteAllText(Path.Combine(dir, "bad.json"), "not a list");
        File.WriteAllText(Path.Combine(dir, "good.json"), "[{\"SpellName\":\"B\"},{\"SpellName\":\"C\"}]");
        var (list, import) = Editors[editor]();
        Import(import, null);
        Assert.ThrowsAny<JsonException>(() => Import(import, Path.Combine(dir, "bad.json")));
        Assert.Single(list);
        Assert.Single(Editors[editor]().List);
        Import(import, Path.Combine(dir, "good.json"));
        Assert.Equal(new[] { "B", "C" }, Editors[editor]().List.Cast<object>().Select(s => s is BossSpellInfo b ? b.SpellName : ((OpenerSpellInfo)s).SpellName));
    }
}
