/* The rules the rotations rest on: Spell.Cast, the party lists, aura checks, enemy and friend counts, items. */
using System.Collections.Generic;
using System.Linq;
using Clio.Utilities;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;
using MelmeVan.Example;
using MelmeVan.Models;
using MelmeVan.Models.Jobs;
using MelmeVan.Rotations;
using MelmeVan.Spells;
using MelmeVan.Spells.Main;
using Xunit;

namespace MelmeVan.Tests
{
    public class RuleTests
    {
        private static BattleCharacter Member(string name, uint hp, float z) =>
            new BattleCharacter { Name = name, CurrentHealth = hp, MaxHealth = 10000, Location = new Vector3(0, 0, z), CanAttack = true };

        [Fact]
        public void CastUsesTheUsualTargetAndRecordsTheSpell()
        {
            World.Set(ClassJobType.Gunbreaker);
            var s = new GunbreakerSpells();
            Assert.True(s.KeenEdge.Cast().Result);
            Assert.Same(World.Enemy, ActionManager.UsedActions.Last().Target);
            Assert.True(s.NoMercy.Cast(null, 0).Result);
            Assert.Same(World.Player, ActionManager.UsedActions.Last().Target);
            Assert.Same(s.NoMercy, Zero.LastSpell);
            Assert.Contains("Keen Edge", Spell.RecentSpell.Keys);
        }

        [Fact]
        public void CastIsRefusedWithoutTargetOnRecastOrUnlearned()
        {
            World.Set(ClassJobType.Gunbreaker);
            var s = new GunbreakerSpells();
            Assert.True(s.KeenEdge.Cast(null, 0).Result);
            Assert.False(s.KeenEdge.Cast(null, 0).Result);
            ActionManager.LearnedSpells.Remove(s.NoMercy.ID);
            Assert.False(s.NoMercy.Cast(null, 0).Result);
            World.Player.CurrentTarget = null;
            Assert.False(s.BrutalShell.Cast(null, 0).Result);
            Assert.Single(ActionManager.UsedActions);
            Assert.Same(s.KeenEdge, Zero.LastSpell);
        }

        private static Vector3? Placed(Spell star, bool target = true)
        {
            World.Set(ClassJobType.Astrologian);
            World.Player.Location = new Vector3(2, 0, 0);
            if (!target) World.Player.CurrentTarget = null;
            return star.Cast(null, 0).Result ? ActionManager.UsedActions.Single().Location : null;
        }

        [Fact]
        public void EarthlyStarIsPlacedAtPlayerTargetOrMidpoint()
        {
            var s = new AstrologianSpells();
            Assert.Equal(new Vector3(2, 0, 0), Placed(s.EarthlyStar, false));
            Assert.Equal(new Vector3(0, 0, 4.5f), Placed(s.EarthlyStarTarget));
            Assert.Equal(new Vector3(1, 0, 2.25f), Placed(s.EarthlyStarBetweenPlayerAndTarget));
            Assert.Null(Placed(s.EarthlyStarTarget, false));
        }

        [Fact]
        public void HealManagerOrdersByHealthAndRessManagerTakesTheDeadInRange()
        {
            World.Set(ClassJobType.Astrologian);
            World.Player.CurrentHealth = 3000;
            PartyManager.Members.AddRange(new[] { Member("Far", 1000, 31), Member("Dead", 0, 5), Member("DeadFar", 0, 31) });
            Assert.Equal(new[] { "Player", "Tank", "Dragoon" }, Helpers.HealManager.Select(m => m.Name));
            Assert.Equal("Dead", Helpers.RessManager.Single().Name);
        }

        [Fact]
        public void HasAuraChecksCasterAndTimeLeft()
        {
            World.Set(ClassJobType.Astrologian);
            World.Tank.CharacterAuras = new List<Aura> { new Aura { Id = 838, Name = "Combust", CasterId = 99, TimeLeft = 20 }, new Aura { Id = 835, Name = "Aspected Benefic", CasterId = 1, TimeLeft = 2 } };
            Assert.True(Helpers.HasAura(World.Tank, "Combust"));
            Assert.False(Helpers.HasAura(World.Tank, "Combust", true));
            Assert.False(Helpers.HasAura(World.Tank, 838u, true));
            Assert.True(Helpers.HasAura(World.Tank, 835u, true, 1000));
            Assert.False(Helpers.HasAura(World.Tank, "Aspected Benefic", true, 3000));
        }

        [Fact]
        public void EnemiesAreCountedWithinRadiusWhenAttackableAndAlive()
        {
            World.Set(ClassJobType.Gunbreaker);
            uint id = new GunbreakerSpells().DemonSlice.ID;
            var shy = Member("Shy", 100, 1);
            shy.CanAttack = false;
            GameObjectManager.GameObjects.AddRange(new[] { Member("Far", 100, 9), shy, Member("Dead", 0, 1) });
            Assert.True(Helpers.EnemiesNearPlayer(id, 1));
            Assert.False(Helpers.EnemiesNearPlayer(id, 2));
            Assert.True(Helpers.EnemiesNearPlayer(id, 2, 10));
            Assert.True(Helpers.EnemiesNearTarget(id, 2));
            Assert.False(Helpers.EnemiesNearTarget(id, 3));
            World.Player.CurrentTarget = null;
            Assert.False(Helpers.EnemiesNearTarget(id, 1));
        }

        [Fact]
        public void FriendsAreCountedUnderHealthWithinRadius()
        {
            World.Set(ClassJobType.Astrologian);
            Spell helios = new AstrologianSpells().Helios;
            Assert.True(Helpers.FriendsNearPlayer(helios, 50, 15, 1));
            Assert.False(Helpers.FriendsNearPlayer(helios, 50, 15, 2));
            Assert.True(Helpers.FriendsNearPlayer(helios, 96, 15, 2));
            Assert.False(Helpers.FriendsNearPlayer(helios, 96, 3, 1));
        }

        private static void Bag(int id)
        {
            InventoryManager.FilledSlots = new List<BagSlot> { new BagSlot { RawItemId = (uint)id, Count = 1 } };
            InventoryManager.UsedItems = new List<uint>();
        }

        [Fact]
        public void StatPotionOnlyWithTheJobSwitchOnInCombatAgainstABoss()
        {
            World.Set(ClassJobType.Gunbreaker);
            var aux = AuxiliaryModel.Instance;
            int potionId = aux.PotionId;
            bool on = GunbreakerModel.Instance.Potion;
            try
            {
                aux.PotionId = 27786;
                Bag(27786);
                World.Player.InCombat = true;
                GunbreakerModel.Instance.Potion = false;
                Assert.False(Helpers.UsePotion().Result);
                GunbreakerModel.Instance.Potion = true;
                Assert.True(Helpers.UsePotion().Result);
                Assert.Equal(new uint[] { 27786 }, InventoryManager.UsedItems);
            }
            finally
            {
                aux.PotionId = potionId;
                GunbreakerModel.Instance.Potion = on;
            }
        }

        [Fact]
        public void HpPotionOnlyUnderTheHealthPercent()
        {
            World.Set(ClassJobType.Gunbreaker);
            var aux = AuxiliaryModel.Instance;
            (bool on, int id, int pct) = (aux.HpPotion, aux.HpPotionId, aux.HpPotionPct);
            try
            {
                (aux.HpPotion, aux.HpPotionId, aux.HpPotionPct) = (true, 4554, 30);
                Bag(4554);
                World.Player.CurrentHealth = 5000;
                Assert.False(Helpers.HpPotion().Result);
                World.Player.CurrentHealth = 2000;
                Assert.True(Helpers.HpPotion().Result);
                Assert.Equal(new uint[] { 4554 }, InventoryManager.UsedItems);
            }
            finally
            {
                (aux.HpPotion, aux.HpPotionId, aux.HpPotionPct) = (on, id, pct);
            }
        }

        [Fact]
        public void MealOnlyWhenWellFedIsMissingOrRunningOut()
        {
            World.Set(ClassJobType.Gunbreaker);
            var aux = AuxiliaryModel.Instance;
            (bool on, int id) = (aux.Meal, aux.MealId);
            try
            {
                (aux.Meal, aux.MealId) = (true, 24270);
                Bag(24270);
                var fed = new Aura { Name = "Well Fed", TimeLeft = 600 };
                World.Player.CharacterAuras.Add(fed);
                Assert.False(Helpers.UseMeal().Result);
                fed.TimeLeft = 60;
                Assert.True(Helpers.UseMeal().Result);
                Assert.Equal(new uint[] { 24270 }, InventoryManager.UsedItems);
            }
            finally
            {
                (aux.Meal, aux.MealId) = (on, id);
            }
        }
    }
}
