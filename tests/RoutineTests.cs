/* The routine Zero run as the host runs it, per job, its job switch and its companion helpers. */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using MelmeVan.Example;
using MelmeVan.Models;
using MelmeVan.Models.Jobs;
using MelmeVan.Rotations;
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
        public void AstrologianAttacksWithItsStopSwitchesOffAndStopsUnderTheirManaPercent()
        {
            var ast = AstrologianModel.Instance;
            (bool damage, bool dots) = (ast.StopDamage, ast.StopDots);
            try
            {
                World.Set(ClassJobType.Astrologian);
                World.Player.CurrentMana = 1000;
                (ast.StopDamage, ast.StopDots) = (false, false);
                var combat = new Astrologian().Combat();
                for (int i = 0; i < 3; i++) combat.Tick(null);
                Assert.Equal(new[] { "Gravity", "Combust III", "Malefic IV" }, ActionManager.UsedActions.Select(u => u.Spell.Name));
                World.Set(ClassJobType.Astrologian);
                World.Player.CurrentMana = 1000;
                (ast.StopDamage, ast.StopDots) = (true, true);
                Assert.Equal(RunStatus.Failure, new Astrologian().Combat().Tick(null));
            }
            finally
            {
                (ast.StopDamage, ast.StopDots) = (damage, dots);
            }
        }

        [Fact]
        public void BlackMageOpensWithSharpcastEnochianLeyLinesFireIII()
        {
            Assert.Equal(new[] { "Sharpcast > Player", "Enochian > Player", "Ley Lines > Player", "Fire III > Striking Dummy" }, Run(ClassJobType.BlackMage, 3));
        }

        [Fact]
        public void BlackMageTransposeWaitsForTheElementToSwitch()
        {
            World.Set(ClassJobType.BlackMage);
            World.Player.InCombat = true;
            ActionResourceManager.BlackMage.UmbralStacks = 3;
            ActionResourceManager.BlackMage.StackTimer = TimeSpan.FromMilliseconds(1500);
            MovementManager.IsMoving = true;
            var switchToFire = Task.Run(async () =>
            {
                await Coroutine.Wait(3000, () => ActionManager.LastSpell.Name == "Transpose");
                ActionResourceManager.BlackMage.UmbralStacks = 0;
                ActionResourceManager.BlackMage.AstralStacks = 1;
            });
            Assert.Equal(RunStatus.Success, new BlackMage().CombatBuff().Tick(null));
            switchToFire.Wait();
            Assert.Equal("Transpose", ActionManager.UsedActions.Single().Spell.Name);
        }

        [Fact]
        public void BlueMageOpensWithMindBlastThenOffGuard()
        {
            Assert.Equal(new[] { "Mind Blast > Striking Dummy", "Off-guard > Striking Dummy" }, Run(ClassJobType.BlueMage, 2));
        }

        [Fact]
        public void BlueMageGlowerFollowsItsOwnSwitch()
        {
            var blu = BlueMageModel.Instance;
            try
            {
                World.Set(ClassJobType.BlueMage);
                var combat = new BlueMage().Combat();
                blu.Glower = false;
                combat.Tick(null);
                combat.Tick(null);
                (blu.Glower, blu.WaterCannon) = (true, false);
                combat.Tick(null);
                Assert.Equal(new[] { "Mind Blast", "Water Cannon", "Glower" }, ActionManager.UsedActions.Select(u => u.Spell.Name));
            }
            finally
            {
                (blu.Glower, blu.WaterCannon) = (true, true);
            }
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
