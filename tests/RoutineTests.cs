/* Issue 6: the routine Zero run as the host runs it, per job, its job switch and its companion helpers. */
using System.Collections.Generic;
using System.Linq;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using MelmeVan.Example;
using MelmeVan.Models;
using TreeSharp;
using Xunit;

namespace MelmeVan.Tests
{
    public class RoutineTests
    {
        private static List<string> Run(ClassJobType job, int ticks)
        {
            World.Set(job);
            var routine = new Zero();
            routine.Initialize();
            for (int i = 0; i < ticks; i++) World.Tick(routine);
            routine.ShutDown();
            return ActionManager.UsedActions.Select(u => u.Spell.Name + " > " + u.Target?.Name).ToList();
        }

        [Fact]
        public void GunbreakerPullsThenRunsItsCombo()
        {
            var used = Run(ClassJobType.Gunbreaker, 9);
            Assert.Equal("Rough Divide > Striking Dummy", used[0]);
            Assert.Equal(new[] { "Keen Edge > Striking Dummy", "Brutal Shell > Striking Dummy", "Solid Barrel > Striking Dummy" }, used.Skip(6));
        }

        [Fact]
        public void AstrologianSetsItsSectThenHealsTheHurtTank()
        {
            var used = Run(ClassJobType.Astrologian, 3);
            Assert.Equal("Diurnal Sect > Player", used[0]);
            Assert.Equal("Celestial Intersection > Tank", used[2]);
        }

        [Fact]
        public void BlackMageOpensWithSharpcastEnochianLeyLinesFireIII()
        {
            Assert.Equal(new[] { "Sharpcast > Player", "Enochian > Player", "Ley Lines > Player", "Fire III > Striking Dummy" }, Run(ClassJobType.BlackMage, 3));
        }

        [Fact]
        public void BlueMageOpensWithMindBlastThenOffGuard()
        {
            Assert.Equal(new[] { "Mind Blast > Striking Dummy", "Off-guard > Striking Dummy" }, Run(ClassJobType.BlueMage, 2));
        }

        [Fact]
        public void JobWithoutRotationDoesNothingUntilTheJobChanges()
        {
            World.Set(ClassJobType.Paladin);
            var routine = new Zero();
            foreach (Composite tree in new[] { routine.PreCombatBuffBehavior, routine.PullBehavior, routine.HealBehavior, routine.CombatBuffBehavior, routine.CombatBehavior })
                Assert.Equal(RunStatus.Failure, tree.Tick(null));
            Assert.Empty(World.Tick(routine));
            Core.Player.CurrentJob = ClassJobType.Gunbreaker;
            Assert.Equal("Rough Divide", World.Tick(routine).Single().Spell.Name);
            Core.Player.CurrentJob = ClassJobType.Paladin;
            Assert.Empty(World.Tick(routine));
        }

        [Fact]
        public void ChocoboIsSummonedAndSetAsAuxiliarySettingsSay()
        {
            World.Set(ClassJobType.Gunbreaker);
            var aux = AuxiliaryModel.Instance;
            bool summon = aux.SummonChocobo;
            CompanionStance stance = aux.ChocoboStance;
            try
            {
                ChocoboManager.CanSummon = true;
                ChocoboManager.Summoned = false;
                ChocoboManager.Stance = CompanionStance.Free;
                aux.SummonChocobo = false;
                aux.ChocoboStance = CompanionStance.Healer;
                Assert.False(Zero.SummonChocobo().Result);
                Assert.False(Zero.ChocoboStance().Result);
                Assert.False(ChocoboManager.Summoned);
                aux.SummonChocobo = true;
                Assert.True(Zero.SummonChocobo().Result);
                Assert.True(ChocoboManager.Summoned);
                Assert.False(Zero.SummonChocobo().Result);
                Assert.True(Zero.ChocoboStance().Result);
                Assert.Equal(CompanionStance.Healer, ChocoboManager.Stance);
                Assert.False(Zero.ChocoboStance().Result);
            }
            finally
            {
                aux.SummonChocobo = summon;
                aux.ChocoboStance = stance;
                ChocoboManager.CanSummon = ChocoboManager.Summoned = false;
            }
        }
    }
}
