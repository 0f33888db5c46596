/*
 * Holds the shared data the rotation part reads: the aura names that block a card, the spell set,
 * and derived checks over the card, seal and mana state. Only CardBuffs and MySpells are stored;
 * every other property is recomputed from ActionResourceManager and the settings on each read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ff14bot.Managers;
using ff14bot.Objects;
using MelmeVan.Spells.Main;
using static ff14bot.Core;

namespace MelmeVan.Rotations
{
    public sealed partial class Astrologian
    {
        #region Private Variables

        /// <summary>
        /// A member with any of these aura names is skipped as a card target. HashSet&lt;string&gt;
        /// compares names by exact, case-sensitive match here.
        /// </summary>
        private static readonly HashSet<string> CardBuffs = new HashSet<string>
        {
            "The Balance",
            "The Bole",
            "The Arrow",
            "The Spear",
            "The Spire",
            "The Ewer",
            "Lady of Crowns",
            "Lord of Crowns",
            "Weakness"
        };

        /// <summary>
        /// Created once and shared by every static method in both parts.
        /// </summary>
        private static AstrologianSpells MySpells { get; } = new AstrologianSpells();

        #endregion Private Variables

        #region Properties

        /// <summary>
        /// Defaults to 3 enemies unless CustomAoE is on, in which case CustomAoECount is used.
        /// </summary>
        private static int AoECount => !Zero.Settings.CustomAoE ? 3 : Zero.Settings.CustomAoECount;

        private static bool StopDamage => AstrologianSettings.StopDamage && Player.CurrentManaPercent <= AstrologianSettings.StopDamagePct;

        private static bool StopDots => AstrologianSettings.StopDots && Player.CurrentManaPercent <= AstrologianSettings.StopDotsPct;

        /// <summary>
        /// False only when Arcana is None.
        /// </summary>
        private static bool HasCard => ActionResourceManager.Astrologian.Arcana != ActionResourceManager.Astrologian.AstrologianCard.None;

        private static bool DivinationReady => ActionManager.HasSpell(MySpells.Divination.ID) && ActionManager.ActionReady(ff14bot.Enums.ActionType.Spell, MySpells.Divination.ID);

        /// <summary>
        /// Each seal check is true if that seal appears anywhere in DivinationSeals.
        /// </summary>
        private static bool SolarSeal => ActionResourceManager.Astrologian.DivinationSeals.Any(r => r.Equals(ActionResourceManager.Astrologian.AstrologianSeal.SolarSeal));

        private static bool LunarSeal => ActionResourceManager.Astrologian.DivinationSeals.Any(r => r.Equals(ActionResourceManager.Astrologian.AstrologianSeal.LunarSeal));

        private static bool CelestialSeal => ActionResourceManager.Astrologian.DivinationSeals.Any(r => r.Equals(ActionResourceManager.Astrologian.AstrologianSeal.CelestialSeal));

        /// <summary>
        /// Needs all three seal types at once.
        /// </summary>
        private static bool AllSeal => SolarSeal && LunarSeal && CelestialSeal;

        private static bool CardLord => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.LandLord;

        private static bool CardLady => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.LadyOfCrowns;

        private static bool CardBalance => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Balance;

        private static bool CardBole => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Bole;

        private static bool CardArrow => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Arrow;

        private static bool CardSpear => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Spear;

        private static bool CardEwer => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Ewer;

        private static bool CardSpire => ActionResourceManager.Astrologian.Arcana == ActionResourceManager.Astrologian.AstrologianCard.Spire;

        /// <summary>
        /// True while either sect aura is on the player, and is gated on by AspectedBenefic and
        /// AspectedHelios.
        /// </summary>
        private static bool SectActive => Player.HasAura(MySpells.DiurnalSect.Name) || Player.HasAura(MySpells.NocturnalSect.Name);

        #endregion Properties
    }
}
