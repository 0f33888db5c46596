/* Boss-skill and opener list editors: commands edit the list and its file, a fresh view model reads it back. */
using System.Collections.Generic;
using System.Linq;
using ff14bot.Enums;
using ff14bot.Managers;
using MelmeVan.Example;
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
}
