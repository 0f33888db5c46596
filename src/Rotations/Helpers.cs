/*
 * The checks the rotations share: the party lists for healing and raising, the roles of a job,
 * aura tests, enemy and friend counts around the player or the target, and the potions and the
 * meal used from the inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;
using MelmeVan.Models;
using MelmeVan.Models.Hotkeys;
using MelmeVan.Models.Jobs;
using MelmeVan.Spells;

namespace MelmeVan.Rotations
{
    public static class Helpers
    {
        private static readonly ClassJobType[] Tanks = { ClassJobType.Gladiator, ClassJobType.Marauder, ClassJobType.Paladin, ClassJobType.Warrior, ClassJobType.DarkKnight, ClassJobType.Gunbreaker };

        private static readonly ClassJobType[] Melees = { ClassJobType.Pugilist, ClassJobType.Lancer, ClassJobType.Rogue, ClassJobType.Monk, ClassJobType.Dragoon, ClassJobType.Ninja, ClassJobType.Samurai };

        private static readonly ClassJobType[] Rangeds = { ClassJobType.Archer, ClassJobType.Bard, ClassJobType.Machinist, ClassJobType.Dancer, ClassJobType.Thaumaturge, ClassJobType.BlackMage, ClassJobType.Arcanist, ClassJobType.Summoner, ClassJobType.RedMage, ClassJobType.BlueMage, ClassJobType.Conjurer, ClassJobType.WhiteMage, ClassJobType.Scholar, ClassJobType.Astrologian };

        /// <summary>
        /// Names of the heal-over-time auras.
        /// </summary>
        public static readonly HashSet<string> HealingHots = new HashSet<string> { "Regen", "Medica II", "Asylum", "Whispering Dawn", "Aspected Benefic", "Aspected Helios", "Wheel of Fortune" };

        /// <summary>
        /// The party members and the player (also when alone), without duplicates.
        /// </summary>
        internal static IEnumerable<BattleCharacter> Party => new BattleCharacter[] { Core.Player }.Union(PartyManager.Members);

        /// <summary>
        /// Living party members within 30 yalms of the player, lowest health percent first.
        /// </summary>
        public static IEnumerable<BattleCharacter> HealManager => Party.Where(m => m.IsAlive && m.Distance() <= 30).OrderBy(m => m.CurrentHealthPercent);

        /// <summary>
        /// Dead party members within 30 yalms of the player.
        /// </summary>
        public static IEnumerable<BattleCharacter> RessManager => PartyManager.Members.Where(m => m.IsDead && m.Distance() <= 30);

        public static bool IsTank(Character unit) => Tanks.Contains(unit.CurrentJob);

        /// <summary>
        /// Melee damage dealers and tanks (the melee cards' takers).
        /// </summary>
        public static bool IsMelee(Character unit) => IsTank(unit) || Melees.Contains(unit.CurrentJob);

        /// <summary>
        /// Physical ranged, casters and healers (the ranged cards' takers).
        /// </summary>
        public static bool IsRanged(Character unit) => Rangeds.Contains(unit.CurrentJob);

        /// <summary>
        /// With IsBossJudge 有, a unit with more than 20 times the player's maximum health; with 无,
        /// every unit.
        /// </summary>
        public static bool IsBoss(GameObject unit) => unit is Character c && (PririnixHotkeyManager.Hotkeys.IsBossJudge == IsBossJudges.无 || c.MaxHealth > Core.Player.MaxHealth * 20L);

        /// <summary>
        /// True when the player's current target is targeting the unit.
        /// </summary>
        public static bool IsCurrentTargetTarget(GameObject unit) => Core.Player.CurrentTarget?.CurrentTarget == unit;

        /// <summary>
        /// True when the unit carries the aura (only the player's own when mine) with at least ms
        /// milliseconds left.
        /// </summary>
        public static bool HasAura(GameObject unit, string name, bool mine = false, int ms = 0) => HasAura(unit, a => a.Name == name, mine, ms);

        public static bool HasAura(GameObject unit, uint id, bool mine = false, int ms = 0) => HasAura(unit, a => a.Id == id, mine, ms);

        private static bool HasAura(GameObject unit, Func<Aura, bool> match, bool mine, int ms) =>
            unit is Character c && c.CharacterAuras.Any(a => match(a) && (!mine || a.CasterId == Core.Player.ObjectId) && a.TimespanLeft.TotalMilliseconds >= ms);

        public static bool HasDispellable(Character unit) => unit.CharacterAuras.Any(a => a.IsDispellable);

        /// <summary>
        /// At least count living attackable enemies within radius (the spell's radius when radius
        /// is 0) of the player.
        /// </summary>
        public static bool EnemiesNearPlayer(uint spellId, int count, float radius = 0f) => EnemiesNear(Core.Player, spellId, count, radius);

        /// <summary>
        /// As EnemiesNearPlayer, around the player's current target; false without one.
        /// </summary>
        public static bool EnemiesNearTarget(uint spellId, int count, float radius = 0f) => Core.Player.HasTarget && EnemiesNear(Core.Player.CurrentTarget, spellId, count, radius);

        private static bool EnemiesNear(GameObject center, uint spellId, int count, float radius)
        {
            float r = radius > 0 ? radius : DataManager.GetSpellData(spellId).Radius;
            return GameObjectManager.GameObjects.OfType<Character>().Count(o => o.CanAttack && o.IsAlive && o.Distance(center) <= r) >= count;
        }

        /// <summary>
        /// At least count HealManager members under pct health within radius of the player.
        /// </summary>
        public static bool FriendsNearPlayer(Spell spell, int pct, float radius, int count) => HealManager.Count(m => m.CurrentHealthPercent < pct && m.Distance() <= radius) >= count;

        /// <summary>
        /// Whether the unit's target is farther than range (beyond true) or within it (beyond
        /// false); false when the unit has no target.
        /// </summary>
        public static bool TargetDistance(GameObject unit, float range, bool beyond) => unit.HasTarget && unit.Distance(unit.CurrentTarget) > range == beyond;

        /// <summary>
        /// The stat potion, in combat against a boss while the current job's Potion switch is on.
        /// </summary>
        public static Task<bool> UsePotion() => Task.FromResult(Core.Player.InCombat && PotionOn && IsBoss(Core.Player.CurrentTarget) && UseItem(AuxiliaryModel.Instance.PotionId));

        /// <summary>
        /// The HP potion, when switched on, under HpPotionPct health.
        /// </summary>
        public static Task<bool> HpPotion() => Task.FromResult(AuxiliaryModel.Instance.HpPotion && Core.Player.CurrentHealthPercent < AuxiliaryModel.Instance.HpPotionPct && UseItem(AuxiliaryModel.Instance.HpPotionId));

        /// <summary>
        /// The meal, when switched on, out of combat while Well Fed is missing or under 5 minutes.
        /// </summary>
        public static Task<bool> UseMeal() => Task.FromResult(AuxiliaryModel.Instance.Meal && !Core.Player.InCombat && !HasAura(Core.Player, "Well Fed", false, 300000) && UseItem(AuxiliaryModel.Instance.MealId));

        private static bool UseItem(int id) => InventoryManager.FilledSlots.FirstOrDefault(s => s.RawItemId == id && s.CanUse())?.UseItem() == true;

        private static bool PotionOn
        {
            get
            {
                switch (Core.Player.CurrentJob)
                {
                    case ClassJobType.Paladin: return PaladinModel.Instance.Potion;
                    case ClassJobType.DarkKnight: return DarkKnightModel.Instance.Potion;
                    case ClassJobType.Gunbreaker: return GunbreakerModel.Instance.Potion;
                    case ClassJobType.Dragoon: return DragoonModel.Instance.Potion;
                    case ClassJobType.Ninja: return NinjaModel.Instance.Potion;
                    case ClassJobType.Samurai: return SamuraiModel.Instance.Potion;
                    case ClassJobType.Dancer: return DancerModel.Instance.Potion;
                    case ClassJobType.RedMage: return RedMageModel.Instance.Potion;
                    case ClassJobType.BlackMage: return BlackMageModel.Instance.Potion;
                    default: return false;
                }
            }
        }
    }
}
