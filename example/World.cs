/*
 * The world that the example (and the tests) set in the host stand-in for one job: the player at
 * level 80 with the job's actions learned, an enemy target in range, a small party with a hurt
 * tank where the job heals, and the job's gauge at its start. Tick runs the routine's behaviours
 * once, the way the host does: out of combat the pre-combat buff, then the pull; in combat the
 * heal, the combat buff, then the combat behaviour.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Clio.Utilities;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using ff14bot.Objects;
using TreeSharp;
using MelmeVan.Spells;
using MelmeVan.Spells.Main;

namespace MelmeVan.Example
{
    public static class World
    {
        public static readonly Dictionary<string, ClassJobType> Jobs = new Dictionary<string, ClassJobType>(StringComparer.OrdinalIgnoreCase)
        {
            ["Astrologian"] = ClassJobType.Astrologian,
            ["BlackMage"] = ClassJobType.BlackMage,
            ["BlueMage"] = ClassJobType.BlueMage,
            ["Gunbreaker"] = ClassJobType.Gunbreaker
        };

        /// <summary>
        /// Actions used on a friend, and actions used on oneself; every other action is used on an enemy.
        /// </summary>
        private static readonly HashSet<string> OnFriend = new HashSet<string>
        {
            "Benefic", "Benefic II", "Aspected Benefic", "Essential Dignity", "Celestial Intersection", "Synastry",
            "Ascend", "Esuna", "Play", "Minor Arcana", "Aurora", "Shirk"
        };

        private static readonly HashSet<string> OnSelf = new HashSet<string>
        {
            "Helios", "Aspected Helios", "Diurnal Sect", "Nocturnal Sect", "Lightspeed", "Draw", "Redraw", "Sleeve Draw",
            "Undraw", "Divination", "Celestial Opposition", "Horoscope", "Neutral Sect", "Stellar Detonation", "Swiftcast",
            "Lucid Dreaming", "Rampart", "Arm's Length", "Transpose", "Manafont", "Ley Lines", "Sharpcast", "Enochian",
            "Triplecast", "Umbral Soul", "No Mercy", "Camouflage", "Royal Guard", "Nebula", "Superbolide", "Heart of Light",
            "Heart of Stone", "Bristle", "Toad Oil", "Ice Spikes", "White Wind"
        };

        /// <summary>
        /// Recast in seconds of the actions with a recast of their own; the others take the global 2.5.
        /// </summary>
        private static readonly Dictionary<string, double> Recasts = new Dictionary<string, double>
        {
            ["Sonic Break"] = 60, ["Gnashing Fang"] = 30,
            ["Diurnal Sect"] = 5, ["Nocturnal Sect"] = 5, ["Draw"] = 30, ["Redraw"] = 30, ["Play"] = 1, ["Minor Arcana"] = 1,
            ["Sleeve Draw"] = 180, ["Lightspeed"] = 120, ["Synastry"] = 120, ["Essential Dignity"] = 40,
            ["Celestial Intersection"] = 30, ["Divination"] = 120, ["Celestial Opposition"] = 60, ["Horoscope"] = 60,
            ["Neutral Sect"] = 120, ["Earthly Star"] = 60, ["Stellar Detonation"] = 3, ["Swiftcast"] = 60,
            ["Lucid Dreaming"] = 60, ["Rampart"] = 90, ["Arm's Length"] = 120, ["Provoke"] = 30, ["Shirk"] = 120,
            ["Transpose"] = 5, ["Manafont"] = 180, ["Ley Lines"] = 90, ["Sharpcast"] = 60, ["Enochian"] = 30, ["Triplecast"] = 60,
            ["No Mercy"] = 60, ["Bloodfest"] = 90, ["Bow Shock"] = 60, ["Danger Zone"] = 30, ["Blasting Zone"] = 30,
            ["Rough Divide"] = 30, ["Camouflage"] = 90, ["Nebula"] = 120, ["Superbolide"] = 360, ["Heart of Light"] = 90,
            ["Heart of Stone"] = 25, ["Aurora"] = 60, ["Royal Guard"] = 10, ["Jugular Rip"] = 1, ["Abdomen Tear"] = 1, ["Eye Gouge"] = 1,
            ["Off-guard"] = 60, ["Feather Rain"] = 30, ["Eruption"] = 30, ["Mountain Buster"] = 60, ["Shock Strike"] = 60,
            ["Glass Dance"] = 90, ["Bristle"] = 5, ["Toad Oil"] = 5, ["Ice Spikes"] = 5
        };

        private static readonly Dictionary<string, uint> Costs = new Dictionary<string, uint> { ["Fire"] = 800, ["Blizzard III"] = 800, ["Thunder"] = 200 };

        public static LocalPlayer Player { get; private set; }

        public static BattleCharacter Enemy { get; private set; }

        public static BattleCharacter Tank { get; private set; }

        /// <summary>
        /// Sets the stand-in's world for the job, with the settings in a new empty folder.
        /// </summary>
        public static void Set(ClassJobType job)
        {
            JsonSettings.CharacterSettingsDirectory = Path.Combine(Path.GetTempPath(), "MelmeVan", Guid.NewGuid().ToString("N"));
            Player = new LocalPlayer { ObjectId = 1, Name = "Player", CurrentJob = job, ClassLevel = 80, CurrentHealth = 10000, MaxHealth = 10000, CurrentMana = 10000, MaxMana = 10000, CombatReach = 0.5f };
            Core.Player = Player;
            Tank = new BattleCharacter { ObjectId = 2, Name = "Tank", CurrentJob = ClassJobType.Paladin, ClassLevel = 80, CurrentHealth = 4000, MaxHealth = 10000, Location = new Vector3(0, 0, 4), CombatReach = 0.5f };
            var melee = new BattleCharacter { ObjectId = 3, Name = "Dragoon", CurrentJob = ClassJobType.Dragoon, ClassLevel = 80, CurrentHealth = 9500, MaxHealth = 10000, Location = new Vector3(1, 0, 4), CombatReach = 0.5f };
            bool heals = job == ClassJobType.Astrologian;
            Enemy = new BattleCharacter { ObjectId = 100, Name = "Striking Dummy", CanAttack = true, ClassLevel = 80, CurrentHealth = 1000000, MaxHealth = 1000000, Location = new Vector3(0, 0, 4.5f), CombatReach = 1f };
            Enemy.CurrentTarget = heals ? Tank : (GameObject)Player;
            Player.CurrentTarget = Enemy;
            PartyManager.Members = heals ? new List<BattleCharacter> { Player, Tank, melee } : new List<BattleCharacter>();
            GameObjectManager.GameObjects = new List<GameObject> { Enemy };
            GameObjectManager.Attackers = new List<BattleCharacter> { Enemy };
            MovementManager.IsMoving = false;
            ActionManager.UsedActions = new List<UsedAction>();
            ActionManager.LastSpell = new SpellData { Name = "" };
            ActionManager.ComboTimeLeft = 0;
            ActionResourceManager.Astrologian.Arcana = ActionResourceManager.Astrologian.AstrologianCard.None;
            ActionResourceManager.Astrologian.DivinationSeals = new List<ActionResourceManager.Astrologian.AstrologianSeal>();
            ActionResourceManager.BlackMage.AstralStacks = 0;
            ActionResourceManager.BlackMage.UmbralStacks = 0;
            ActionResourceManager.BlackMage.UmbralHearts = 0;
            ActionResourceManager.BlackMage.Enochian = false;
            ActionResourceManager.BlackMage.StackTimer = TimeSpan.Zero;
            ActionResourceManager.Gunbreaker.Cartridge = 0;
            ActionResourceManager.Gunbreaker.SecondaryComboStage = 0;
            Learn(job);
        }

        /// <summary>
        /// Fills the spell data with the job's actions, as its spell list names them, and learns them.
        /// </summary>
        private static void Learn(ClassJobType job)
        {
            object list = job == ClassJobType.Astrologian ? new AstrologianSpells() :
                          job == ClassJobType.BlackMage ? new BlackMageSpells() :
                          job == ClassJobType.BlueMage ? (object)new BlueMageSpells() : new GunbreakerSpells();
            var spells = SpellsOf(list).Concat(SpellsOf(new RoleSpells()));
            DataManager.SpellCache = new Dictionary<uint, SpellData>();
            foreach (Spell spell in spells)
            {
                if (!Recasts.TryGetValue(spell.Name, out double recast)) recast = 2.5;
                Costs.TryGetValue(spell.Name, out uint cost);
                DataManager.SpellCache[spell.ID] = new SpellData
                {
                    Id = spell.ID, Name = spell.Name, Job = job, LevelAcquired = 1, Range = 25, Radius = 5, Cost = cost,
                    GroundTarget = spell.Position != GroundPosition.None,
                    CanTargetHostile = !OnFriend.Contains(spell.Name) && !OnSelf.Contains(spell.Name) && spell.Position == GroundPosition.None,
                    CanTargetFriendly = OnFriend.Contains(spell.Name),
                    CanTargetSelf = OnFriend.Contains(spell.Name) || OnSelf.Contains(spell.Name),
                    Recast = TimeSpan.FromSeconds(recast)
                };
            }
            ActionManager.LearnedSpells = new HashSet<uint>(DataManager.SpellCache.Keys);
        }

        private static IEnumerable<Spell> SpellsOf(object list) => list.GetType().GetProperties().Select(p => p.GetValue(list)).OfType<Spell>();

        /// <summary>
        /// Runs the routine's behaviours once and returns the actions used in that tick. The pull
        /// starts the fight.
        /// </summary>
        public static List<UsedAction> Tick(Zero routine)
        {
            int before = ActionManager.UsedActions.Count;
            if (Player.InCombat)
            {
                new PrioritySelector(routine.HealBehavior, routine.CombatBuffBehavior, routine.CombatBehavior).Tick(null);
            }
            else if (routine.PreCombatBuffBehavior.Tick(null) != RunStatus.Success && routine.PullBehavior.Tick(null) == RunStatus.Success)
            {
                Player.InCombat = true;
            }
            return ActionManager.UsedActions.Skip(before).ToList();
        }
    }
}
