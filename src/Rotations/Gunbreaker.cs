/*
 * Chooses this character's actions in each phase the host asks for: Combat, CombatBuff, Heal,
 * PreCombatBuff and Pull each return a TreeSharp selector of coroutine nodes, or a single node.
 * The selector runs the nodes in order and stops at the first one that reports a successful cast,
 * so list order is the priority. Each coroutine checks toggles from GunbreakerSettings, the hotkey
 * modes, the cartridge gauge, the last spell used, auras and cooldowns before it casts. It returns
 * true only when the cast goes through. Provoke and Shirk share two static flags so that each
 * fires once per change of tank mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Helpers;
using ff14bot.Managers;
using ff14bot.Objects;
using TreeSharp;
using MelmeVan.Models.Hotkeys;
using MelmeVan.Rotations;
using MelmeVan.Spells.Main;

namespace MelmeVan.Rotations
{
    public sealed class Gunbreaker : Rotation, INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every coroutine reads spell IDs, names and cooldowns from this one instance and casts
        /// through it.
        /// </summary>
        private MelmeVan.Spells.Main.GunbreakerSpells MySpells { get; } = new MelmeVan.Spells.Main.GunbreakerSpells();

        /// <summary>
        /// Set when Provoke casts, or when the current target is already targeting the player. Only
        /// Shirk clears it. It is static, so all instances share it.
        /// </summary>
        private static bool UsedProvoke = false;

        /// <summary>
        /// Set when Shirk casts. Only Provoke clears it, so Shirk can fire again only after the
        /// mode has been 默认 for at least one tick.
        /// </summary>
        private static bool UsedShirk = false;

        public override Composite Combat()
        {
            // Area and Gnashing Fang chains sit above the single-target combo. The follow-ups that
            // check LastSpell sit above their starters so a running chain continues before it
            // restarts. KeenEdge is last as the filler that fires whenever nothing above it does.
            return new PrioritySelector(
                new ActionRunCoroutine(r => FatedCircle()),
                new ActionRunCoroutine(r => DemonSlaughter()),
                new ActionRunCoroutine(r => DemonSlice()),
                new ActionRunCoroutine(r => SonicBreak()),
                new ActionRunCoroutine(r => SavageClaw()),
                new ActionRunCoroutine(r => GnashingFang()),
                new ActionRunCoroutine(r => SolidBarrel()),
                new ActionRunCoroutine(r => BurstStrike()),
                new ActionRunCoroutine(r => BrutalShell()),
                new ActionRunCoroutine(r => KeenEdge()));
        }

        private async Task<bool> KeenEdge() => await MySpells.KeenEdge.Cast();

        /// <summary>
        /// Continues the combo only when the name of the last spell matches KeenEdge. Any other
        /// action in between sends the chain back to KeenEdge.
        /// </summary>
        private async Task<bool> BrutalShell() => ActionManager.LastSpell.Name == MySpells.KeenEdge.Name && await MySpells.BrutalShell.Cast();

        private async Task<bool> SolidBarrel()
        {
            // This step is skipped at 2 or more cartridges. After BrutalShell, BurstStrike may
            // then spend. Otherwise BrutalShell fails its last-spell check and KeenEdge restarts
            // the chain.
            if (ActionManager.LastSpell.Name == MySpells.BrutalShell.Name && ActionResourceManager.Gunbreaker.Cartridge < 2)
            {
                // The gauge is read before the cast so the wait below can detect that it has
                // risen.
                var oldCartridge = ActionResourceManager.Gunbreaker.Cartridge;
                if (await MySpells.SolidBarrel.Cast())
                {
                    // Waits up to 1000 ms for the gauge to rise above the snapshot, so the next
                    // tick does not act on a stale count. For example, with oldCartridge 1 the wait
                    // succeeds once the gauge reads 2. If the gauge does not rise in time, this
                    // returns false even though the cast happened, and the selector moves on to
                    // later nodes.
                    return await Coroutine.Wait(1000, () => ActionResourceManager.Gunbreaker.Cartridge > oldCartridge);
                }
            }
            return false;
        }

        private async Task<bool> BurstStrike()
        {
            // Holds cartridges when 2 or more enemies are near, leaving them for FatedCircle, and
            // also when NoMercy is less than 5000 ms from ready.
            if (Helpers.EnemiesNearPlayer(MySpells.FatedCircle.ID, 2) || MySpells.NoMercy.Cooldown() < 5000)
            {
                return false;
            }
            // Because && binds tighter than ||, this spends when the gauge is exactly 2, when
            // Bloodfest is known and under 5000 ms from ready, or when aura 1831 is up.
            return ((ActionResourceManager.Gunbreaker.Cartridge == 2 || (ActionManager.HasSpell(MySpells.Bloodfest.ID) && MySpells.Bloodfest.Cooldown() < 5000 || Core.Player.HasMyAura(1831u))) && await MySpells.BurstStrike.Cast());
        }

        public override Composite CombatBuff()
        {
            // Summons and potions come first, then defensive skills ordered by priority. After
            // those come the aura-gated follow-ups, then damage cooldowns, and finally the threat
            // actions Provoke and Shirk.
            return new PrioritySelector(
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(r => Zero.SummonChocobo()),
                        new ActionRunCoroutine(r => Zero.ChocoboStance()),
                        new ActionRunCoroutine(r => Helpers.UsePotion()),
                        new ActionRunCoroutine(r => Helpers.HpPotion()),
                        new ActionRunCoroutine(r => NoMercy()),
                        new ActionRunCoroutine(r => ArmsLength()),
                        new ActionRunCoroutine(r => RoyalGuard()),
                        new ActionRunCoroutine(r => Superbolide()),
                        new ActionRunCoroutine(r => HeartofStone()),
                        new ActionRunCoroutine(r => HeartofLight()),
                        new ActionRunCoroutine(r => Camouflage()),
                        new ActionRunCoroutine(r => Rampart()),
                        new ActionRunCoroutine(r => Nebula()),
                        new ActionRunCoroutine(r => EyeGouge()),
                        new ActionRunCoroutine(r => AbdomenTear()),
                        new ActionRunCoroutine(r => JugularRip()),
                        new ActionRunCoroutine(r => NoMercy()),
                        new ActionRunCoroutine(r => BowShock()),
                        new ActionRunCoroutine(r => DangerZone()),
                        new ActionRunCoroutine(r => Bloodfest()),
                        new ActionRunCoroutine(r => RoughDivide()),
                        new ActionRunCoroutine(r => Provoke()),
                        new ActionRunCoroutine(r => Shirk()))));
        }

        public override Composite Heal()
        {
            // The heal phase only ever tries Aurora.
            return new ActionRunCoroutine(r => Aurora());
        }

        public override Composite PreCombatBuff()
        {
            // Out of combat this summons the chocobo, uses a meal, then sets the stance.
            return new PrioritySelector(
                new ActionRunCoroutine(r => Zero.SummonChocobo()), 
                new ActionRunCoroutine(r => Helpers.UseMeal()),
                new ActionRunCoroutine(r => RoyalGuardPre()));
        }

        public override Composite Pull()
        {
            // The two openers are tried first. If neither casts, control falls through to the full
            // Combat selector, so a pull never stalls.
            return new PrioritySelector(
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(r => LightningShotPull()),
                        new ActionRunCoroutine(r => RoughDividePull()))),
                new Decorator(
                    Combat()));
        }

        private async Task<bool> LightningShotPull()
        {
            // Opens with LightningShot only when its toggle is on, the TargetDistance check
            // passes, and an aura named "Royal Guard" is on the player.
            return GunbreakerSettings.LightningShot && Helpers.TargetDistance(Core.Player, 3f, true) && Core.Player.HasAura("Royal Guard") && await MySpells.LightningShot.Cast();
        }

        private async Task<bool> RoughDividePull()
        {
            // Uses the same distance check as LightningShotPull but has no stance requirement, so
            // it can open when LightningShot is off or the stance is missing.
            return GunbreakerSettings.RoughDividePull && Helpers.TargetDistance(Core.Player, 3f, true) && await MySpells.RoughDivide.Cast();
        }

        private async Task<bool> SonicBreak()
        {
            // Casts inside the aura 1831 window, or when NoMercy is more than 5000 ms away, so it
            // is not used just before that window.
            return (Core.Player.HasMyAura(1831u) || MySpells.NoMercy.Cooldown() > 5000) && await MySpells.SonicBreak.Cast();
        }

        private async Task<bool> DemonSlice()
        {
            // In Modes.单体 this never fires. In any other mode it needs at least AoECount enemies
            // counted against DemonSlice.
            if (PririnixHotkeyManager.Hotkeys.RotationMode != Modes.单体)
            {
                if (Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 0f) && await MySpells.DemonSlice.Cast())
                {
                    return true;
                }
            }
            return false;
        }

        private async Task<bool> DemonSlaughter()
        {
            // Follows DemonSlice only when it was the last spell. It sits above DemonSlice in
            // Combat so the second hit takes priority.
            return (ActionManager.LastSpell.Name == MySpells.DemonSlice.Name && await MySpells.DemonSlaughter.Cast());
        }

        private async Task<bool> FatedCircle()
        {
            // Requires at least one cartridge and no Gnashing Fang chain in progress (stage 0).
            // ComboTimeLeft must also be above 5 s so spending does not let the running combo
            // lapse. For example, with AoECount 3, two enemies and GnashingFang 8000 ms from
            // ready, the second enemy clause passes.
            if (GunbreakerSettings.FatedCircle && ActionResourceManager.Gunbreaker.Cartridge > 0 && ActionResourceManager.Gunbreaker.SecondaryComboStage == 0 && ActionManager.ComboTimeLeft > 5f && (Helpers.EnemiesNearPlayer(MySpells.FatedCircle.ID, AoECount, 0f) || (Helpers.EnemiesNearPlayer(MySpells.FatedCircle.ID, 2, 0f) && MySpells.GnashingFang.Cooldown() >= 5000)) && (MySpells.NoMercy.Cooldown() > 5000 || Core.Player.HasMyAura(1831u)))
            {
                return await MySpells.FatedCircle.Cast();
            }
            return false;
        }

        private async Task<bool> GnashingFang()
        {
            // NoMercyGF is in seconds and is scaled to milliseconds. For example, with a setting
            // of 10 this casts only while aura 1831 is up or NoMercy is more than 10000 ms away.
            if (GunbreakerSettings.GnashingFang && ActionResourceManager.Gunbreaker.Cartridge > 0 && (Core.Player.HasMyAura(1831u) || MySpells.NoMercy.Cooldown() > GunbreakerSettings.NoMercyGF * 1000))
            {
                return await MySpells.GnashingFang.Cast();
            }
            return false;
        }

        private async Task<bool> SavageClaw()
        {
            // The gauge's SecondaryComboStage drives the chain: stage 1 casts SavageClaw, stage 2
            // casts WickedTalon, and any other value does nothing. This node sits above
            // GnashingFang so a started chain finishes first.
            switch (ActionResourceManager.Gunbreaker.SecondaryComboStage)
            {
                case 1:
                    return await MySpells.SavageClaw.Cast();
                case 2:
                    return await MySpells.WickedTalon.Cast();
                default:
                    return false;
            }
        }

        private async Task<bool> JugularRip()
        {
            // Each of these three follow-ups is gated only on its named aura being on the player.
            return Core.Player.HasAura("Ready to Rip") && await MySpells.JugularRip.Cast(null, 0);
        }

        private async Task<bool> AbdomenTear()
        {
            return Core.Player.HasAura("Ready to Tear") && await MySpells.AbdomenTear.Cast(null, 0);
        }

        private async Task<bool> EyeGouge()
        {
            return Core.Player.HasAura("Ready to Gouge") && await MySpells.EyeGouge.Cast(null, 0);
        }

        private async Task<bool> DangerZone()
        {
            // The BlastingZone toggle gates both actions. BlastingZone is cast when learned,
            // otherwise DangerZone.
            if (GunbreakerSettings.BlastingZone && (Core.Player.HasMyAura(1831u) || MySpells.NoMercy.Cooldown() > GunbreakerSettings.NoMercyBZ * 1000))
            {
                return await (ActionManager.HasSpell(MySpells.BlastingZone.ID) ? MySpells.BlastingZone.Cast() : MySpells.DangerZone.Cast());
            }
            return false;
        }

        private async Task<bool> BowShock()
        {
            // Requires the 5f TargetDistance check, then the same NoMercy window rule as
            // SonicBreak.
            if (Helpers.TargetDistance(Core.Player, 5f, false))
            {
                if (Core.Player.HasMyAura(1831u) || MySpells.NoMercy.Cooldown() > 5000)
                {
                    return await MySpells.BowShock.Cast();
                }
            }
            return false;
        }

        private async Task<bool> RoughDivide()
        {
            // The in-combat RoughDivide is spent only while aura 1831 is up.
            return GunbreakerSettings.RoughDivide && Core.Player.HasMyAura(1831u) && await MySpells.RoughDivide.Cast();
        }

        private async Task<bool> NoMercy()
        {
            // The cooldown is read for NoMercy straight from DataManager rather than through
            // MySpells, and counts as ready within 1000 ms. The distance check is negated here.
            if (DataManager.GetSpellData(MySpells.NoMercy.ID).Cooldown.TotalMilliseconds <= 1000 && !Helpers.TargetDistance(Core.Player, 5f, true))
            {
                // Beyond the toggle, this needs one of three things: an area pack outside
                // Modes.单体, at least one cartridge, or Bloodfest exactly ready (cooldown 0.0).
                if (GunbreakerSettings.NoMercy && ((PririnixHotkeyManager.Hotkeys.RotationMode != Modes.单体 && Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 0f)) || ActionResourceManager.Gunbreaker.Cartridge > 0 || MySpells.Bloodfest.Cooldown() == 0.0) && await MySpells.NoMercy.Cast(null, 0))
                {
                    return true;
                }
            }
            return false;
        }

        private async Task<bool> Bloodfest()
        {
            // Casts only when the gauge is empty, so Bloodfest's refill is not wasted.
            return ActionResourceManager.Gunbreaker.Cartridge == 0 && await MySpells.Bloodfest.Cast();
        }

        private async Task<bool> Camouflage()
        {
            // Camouflage, Nebula, Rampart and ArmsLength all skip while any aura in DefenseBuff is
            // up, so they never stack on each other.
            if (HasDefenseBuff || !GunbreakerSettings.Camouflage)
            {
                return false;
            }
            // Needs at least AoECount enemies and health at or below the set percent. Like Nebula,
            // Rampart and ArmsLength, it stays idle against a single enemy.
            if (Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 0f) && Core.Player.CurrentHealthPercent <= GunbreakerSettings.CamouflagePct)
            {
                return await MySpells.Camouflage.Cast();
            }
            return false;
        }

        private async Task<bool> Nebula()
        {
            if (HasDefenseBuff || !GunbreakerSettings.Nebula)
            {
                return false;
            }
            if (Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 0f) && Core.Player.CurrentHealthPercent <= GunbreakerSettings.NebulaPct)
            {
                return await MySpells.Nebula.Cast();
            }
            return false;
        }

        private async Task<bool> Superbolide()
        {
            // Unlike the other defensive skills, this ignores HasDefenseBuff and the enemy count
            // and depends only on health.
            if (!GunbreakerSettings.Superbolide)
            {
                return false;
            }
            if (Core.Player.CurrentHealthPercent <= GunbreakerSettings.SuperbolidePct)
            {
                return await MySpells.Superbolide.Cast(null, 0);
            }
            return false;
        }

        private async Task<bool> HeartofLight()
        {
            if (!GunbreakerSettings.HeartofLight)
            {
                return false;
            }
            // This also does not check HasDefenseBuff. The enemy count is taken against
            // HeartofLight's own ID.
            if (Helpers.EnemiesNearPlayer(MySpells.HeartofLight.ID, AoECount, 0f) && Core.Player.CurrentHealthPercent <= GunbreakerSettings.HeartofLightPct)
            {
                return await MySpells.HeartofLight.Cast();
            }
            return false;
        }

        private async Task<bool> HeartofStone()
        {
            if (!GunbreakerSettings.HeartofStone)
            {
                return false;
            }
            // The health test here uses RampartPct with a strict less-than, so it shares Rampart's
            // threshold.
            if (Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 5f) && Core.Player.CurrentHealthPercent < GunbreakerSettings.RampartPct)
            {
                return await MySpells.HeartofStone.Cast();
            }
            return false;
        }

        private async Task<bool> Aurora()
        {
            if (!GunbreakerSettings.Aurora)
            {
                return false;
            }
            // Takes the first entry in HealManager below AuroraPct, in whatever order HealManager
            // gives. When none qualifies, c is null and nothing casts.
            BattleCharacter c = Helpers.HealManager.FirstOrDefault((BattleCharacter hm) => hm.CurrentHealthPercent < GunbreakerSettings.AuroraPct);
            if (c != null && await MySpells.Aurora.Cast(c))
            {
                return true;
            }
            return false;
        }

        private async Task<bool> RoyalGuard()
        {
            // In TankManualModes.手动 the stance is left alone. In 默认 the stance is cast when its
            // aura is missing. In 副T模式 it is cast while the aura is present.
            if (PririnixHotkeyManager.Hotkeys.TankManualMode == TankManualModes.手动)
            {
                return false;
            }
            if (PririnixHotkeyManager.Hotkeys.TankMode == TankModes.默认)
            {
                if (!Core.Player.HasAura(MySpells.RoyalGuard.Name) && await MySpells.RoyalGuard.Cast())
                {
                    return true;
                }
            }
            else if (PririnixHotkeyManager.Hotkeys.TankMode == TankModes.副T模式 && Core.Player.HasAura(MySpells.RoyalGuard.Name) && await MySpells.RoyalGuard.Cast())
            {
                return true;
            }
            return false;
        }

        private async Task<bool> RoyalGuardPre()
        {
            // The pre-combat version first yields to Zero.Settings.TPosture, then follows the same
            // mode logic as RoyalGuard.
            if (Zero.Settings.TPosture)
            {
                return false;
            }
            if (PririnixHotkeyManager.Hotkeys.TankManualMode == TankManualModes.手动)
            {
                return false;
            }
            if (PririnixHotkeyManager.Hotkeys.TankMode == TankModes.默认)
            {
                if (!Core.Player.HasAura(MySpells.RoyalGuard.Name) && await MySpells.RoyalGuard.Cast(null, 0))
                {
                    return true;
                }
            }
            else if (PririnixHotkeyManager.Hotkeys.TankMode == TankModes.副T模式 && Core.Player.HasAura(MySpells.RoyalGuard.Name) && await MySpells.RoyalGuard.Cast(null, 0))
            {
                return true;
            }
            return false;
        }

        private async Task<bool> Rampart()
        {
            if (HasDefenseBuff || !GunbreakerSettings.Rampart)
            {
                return false;
            }
            // Needs at least AoECount enemies, checked with the 5f argument, and health strictly
            // below RampartPct.
            if (Helpers.EnemiesNearPlayer(MySpells.DemonSlice.ID, AoECount, 5f) && Core.Player.CurrentHealthPercent < GunbreakerSettings.RampartPct)
            {
                return await MySpells.Role.Rampart.Cast();
            }
            return false;
        }

        private async Task<bool> ArmsLength()
        {
            if (HasDefenseBuff || !GunbreakerSettings.ArmsLength)
            {
                return false;
            }
            // The health test runs before the enemy count. The enemy count uses ArmsLength's own
            // ID and the 5f argument.
            if (Core.Player.CurrentHealthPercent < GunbreakerSettings.ArmsLengthPct && Helpers.EnemiesNearPlayer(MySpells.Role.ArmsLength.ID, AoECount, 5f) && await MySpells.Role.ArmsLength.Cast())
            {
                return true;
            }
            return false;
        }

        private async Task<bool> Provoke()
        {
            // Works only in 默认 mode without manual override. Entering this branch clears
            // UsedShirk. If the target is already on the player, the flag is set without casting.
            // After that, no further Provoke happens until Shirk clears the flag, so there is one
            // taunt per switch into 默认.
            if (GunbreakerSettings.Provoke && PririnixHotkeyManager.Hotkeys.TankManualMode != TankManualModes.手动 && PririnixHotkeyManager.Hotkeys.TankMode == TankModes.默认)
            {
                if (UsedShirk)
                {
                    UsedShirk = false;
                }
                if (Helpers.IsCurrentTargetTarget(Core.Me))
                {
                    UsedProvoke = true;
                    return false;
                }
                if (UsedProvoke)
                {
                    return false;
                }
                if (await MySpells.Role.Provoke.Cast())
                {
                    UsedProvoke = true;
                    return true;
                }
            }
            return false;
        }

        private async Task<bool> Shirk()
        {
            if (GunbreakerSettings.Shirk && PririnixHotkeyManager.Hotkeys.TankManualMode != TankManualModes.手动 && ActionManager.HasSpell(MySpells.Role.Shirk.ID) && PririnixHotkeyManager.Hotkeys.TankMode == TankModes.副T模式)
            {
                // Takes the first other tank listed in HealManager. UsedProvoke is cleared before
                // casting so Provoke can fire again once the mode returns to 默认. UsedShirk limits
                // this to one cast per entry into 副T模式.
                BattleCharacter c = Helpers.HealManager.FirstOrDefault((BattleCharacter hm) => Helpers.IsTank(hm) && hm != Core.Me);
                if (UsedProvoke)
                {
                    UsedProvoke = false;
                }
                if (!UsedShirk && c != null && await MySpells.Role.Shirk.Cast(c))
                {
                    UsedShirk = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Minimum enemy count for every area and defensive check: 3, unless CustomAoE is set, in
        /// which case CustomAoECount is used.
        /// </summary>
        private static int AoECount
        {
            get
            {
                if (!Zero.Settings.CustomAoE)
                {
                    return 3;
                }
                return Zero.Settings.CustomAoECount;
            }
        }

        /// <summary>
        /// Matched by name against the player's auras in HasDefenseBuff.
        /// </summary>
        private static readonly HashSet<string> DefenseBuff = new HashSet<string> { "Rampart", "Camouflage", "Nebula", "Superbolide" };

        private static bool HasDefenseBuff => Core.Player.CharacterAuras.Any((Aura a) => DefenseBuff.Contains(a.Name));

        /// <summary>
        /// True when the secondary stage is 0 or spell 16146 is not learned, otherwise false.
        /// </summary>
        private static bool ComboActive
        {
            get
            {
                if (ActionResourceManager.Gunbreaker.SecondaryComboStage == 0 || !ActionManager.HasSpell(16146))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Resolves to the shared model Instance on every access, so changes to settings apply on
        /// the next tick.
        /// </summary>
        public static Models.Jobs.GunbreakerModel GunbreakerSettings => Models.Jobs.GunbreakerModel.Instance;
    }
}
