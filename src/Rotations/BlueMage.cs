/*
 * Builds the behaviour trees that drive a blue mage in combat, choosing among attack, buff and
 * healing coroutines. Each tree method returns a TreeSharp PrioritySelector whose children wrap
 * coroutines in ActionRunCoroutine. The selector tries its children in order and stops at the
 * first one whose coroutine returns true, so list order is the priority. Every coroutine follows
 * one pattern: check its switch in the shared BlueMageSettings singleton and any aura, health or
 * mana condition, then await the matching spell's Cast from MySpells and report whether it went
 * off. The rotation-mode hotkey, read on each tick, decides which attack list runs.
 */
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using TreeSharp;
using Buddy.Coroutines;
using ff14bot;
using MelmeVan.Models.Hotkeys;
using MelmeVan.Spells.Main;
using MelmeVan.Models.Jobs;

namespace MelmeVan.Rotations
{
    /// <summary>
    /// Blue mage rotation: it overrides the Rotation tree hooks and keeps one private coroutine per
    /// ability, and the trees call these coroutines by priority.
    /// </summary>
    public sealed class BlueMage : Rotation, INotifyPropertyChanged
    {
        /// <summary>
        /// Required by INotifyPropertyChanged; nothing in the code shown here raises it directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Picks one of three attack lists from the current RotationMode hotkey. The Decorator
        /// conditions are checked again on each pass, so a mode change takes effect on the next
        /// tick. In 自主判断 the order is MindBlast, then Glower, then WaterCannon as the fallback. In
        /// 单体, BloodDrain comes first but only fires when mana is under its threshold; otherwise
        /// WaterCannon runs. 群攻 only tries MindBlast. If the mode matches none of these, or every
        /// child returns false, the whole selector fails and nothing is cast.
        /// </summary>
        public override Composite Combat()
        {
            return
                new PrioritySelector(
                    new Decorator(
                        r => PririnixHotkeyManager.Hotkeys.RotationMode == Modes.自主判断,
                        new PrioritySelector(
                            new ActionRunCoroutine(r => MindBlast()),
                            new ActionRunCoroutine(r => Glower()),
                            new ActionRunCoroutine(r => WaterCannon())
                        )
                    ),
                    new Decorator(
                        r => PririnixHotkeyManager.Hotkeys.RotationMode == Modes.单体,
                        new PrioritySelector(
                            new ActionRunCoroutine(r => BloodDrain()),
                            new ActionRunCoroutine(r => WaterCannon())
                        )
                    ),
                    new Decorator(
                        r => PririnixHotkeyManager.Hotkeys.RotationMode == Modes.群攻,
                        new PrioritySelector(
                            new ActionRunCoroutine(r => MindBlast())
                        )
                    )
                );
        }

        /// <summary>
        /// Runs in order: summon the chocobo, set its stance, then Offguard, ToadOil, IceSpikes and
        /// FeatherRain, and the first success ends the pass. Offguard has to sit ahead of
        /// FeatherRain, because FeatherRain waits for Offguard's aura on the target.
        /// </summary>
        public override Composite CombatBuff()
        {
            return
                new PrioritySelector(
                    new Decorator(
                        new PrioritySelector(    
                                new ActionRunCoroutine(r => Zero.SummonChocobo()),
                                new ActionRunCoroutine(r => Zero.ChocoboStance()),
                                new ActionRunCoroutine(r => Offguard()),
                                new ActionRunCoroutine(r => ToadOil()),
                                new ActionRunCoroutine(r => IceSpikes()),
                                new ActionRunCoroutine(r => FeatherRain())
                                    )
                        )
                );
        }

        /// <summary>
        /// WhiteWind is tried before BloodDrain, so the health-based heal wins over the mana refill
        /// when both conditions hold on the same tick.
        /// </summary>
        public override Composite Heal()
        {
            return
                new PrioritySelector(
                    new Decorator(
                        new PrioritySelector(
                                new ActionRunCoroutine(r => WhiteWind()),
                                new ActionRunCoroutine(r => BloodDrain())
                                    )
                        )
                );
        }

        /// <summary>
        /// Before combat, only the chocobo summon and Helpers.UseMeal are tried, in that order, and
        /// the first success ends the pass.
        /// </summary>
        public override Composite PreCombatBuff()
        {
            return new PrioritySelector(
                new ActionRunCoroutine(r => Zero.SummonChocobo()),
                new ActionRunCoroutine(r => Helpers.UseMeal())
                );
        }

        /// <summary>
        /// Pulling uses the same mode-driven attack tree as combat, built fresh on each call.
        /// </summary>
        public override Composite Pull()
        {
            return Combat();
        }

        /// <summary>
        /// Shared settings singleton. Every ability switch and mana threshold is read from it at
        /// the moment each coroutine runs, so settings edits apply without rebuilding the trees.
        /// </summary>
        public static BlueMageModel BlueMageSettings => BlueMageModel.Instance;
        /// <summary>
        /// Spell objects for this rotation, created once per rotation instance and reused for every
        /// Cast call and for aura-name lookups through their Name.
        /// </summary>
        private BlueMageSpells MySpells { get; } = new BlueMageSpells();

        #region 攻击
        /// <summary>
        /// Shows the pattern most attacks follow: it returns true only when the switch is on and
        /// Cast reports success. A disabled switch or a failed cast returns false, which lets the
        /// selector move on. As the last child in both 自主判断 and 单体, it is the filler when nothing
        /// earlier fires.
        /// </summary>
        private async Task<bool> WaterCannon()
        {
            if (BlueMageSettings.WaterCannon)
            {
                if (await MySpells.WaterCannon.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> DrillCannons()
        {
            if (BlueMageSettings.DrillCannons)
            {
                if (await MySpells.DrillCannons.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> SharpenedKnife()
        {
            if (BlueMageSettings.SharpenedKnife)
            {
                if (await MySpells.SharpenedKnife.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tried between MindBlast and WaterCannon in the 自主判断 list.
        /// </summary>
        private async Task<bool> Glower()
        {
            if (BlueMageSettings.Glower)
            {
                if (await MySpells.Glower.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Skips the cast while the current target already carries an aura named after the spell,
        /// so it is only reapplied once that aura is gone.
        /// </summary>
        private async Task<bool> Offguard()
        {
            if (BlueMageSettings.Offguard && !Helpers.HasAura(Core.Player.CurrentTarget, MySpells.Offguard.Name))
            {
                if (await MySpells.Offguard.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Needs Offguard's aura on the current target. Without that aura it returns false without
        /// casting, which is why CombatBuff lists Offguard first.
        /// </summary>
        private async Task<bool> FeatherRain()
        {
            if (BlueMageSettings.FeatherRain && Helpers.HasAura(Core.Player.CurrentTarget, MySpells.Offguard.Name))
            {
                if (await MySpells.FeatherRain.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gated like FeatherRain: the cast is tried only while Offguard's aura is on the current
        /// target.
        /// </summary>
        private async Task<bool> SongofTorment()
        {
            if (BlueMageSettings.SongofTorment && Helpers.HasAura(Core.Player.CurrentTarget, MySpells.Offguard.Name))
            {
                if (await MySpells.SongofTorment.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> PeculiarLight()
        {
            if (BlueMageSettings.PeculiarLight && !Helpers.HasAura(Core.Player.CurrentTarget, "Peculiar Light"))
            {
                if (await MySpells.PeculiarLight.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Snort()
        {
            if (BlueMageSettings.Snort)
            {
                if (await MySpells.Snort.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Casts only while the target lacks the Malodorous aura, so it refreshes that debuff
        /// instead of repeating it.
        /// </summary>
        private async Task<bool> BadBreath()
        {
            if (BlueMageSettings.BadBreath && !Helpers.HasAura(Core.Player.CurrentTarget, "Malodorous"))
            {
                if (await MySpells.BadBreath.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> AquaBreath()
        {

            // Same refresh rule as BadBreath, keyed on the Dropsy aura on the current target.
            if (BlueMageSettings.AquaBreath && !Helpers.HasAura(Core.Player.CurrentTarget, "Dropsy"))
            {
                if (await MySpells.AquaBreath.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> TheLook()
        {
            if (BlueMageSettings.TheLook)
            {
                if (await MySpells.TheLook.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> FlameThrower()
        {
            if (BlueMageSettings.FlameThrower)
            {
                if (await MySpells.FlameThrower.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Level5Petrify()
        {
            if (BlueMageSettings.Level5Petrify)
            {
                if (await MySpells.Level5Petrify.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> MountainBuster()
        {
            if (BlueMageSettings.MountainBuster)
            {
                if (await MySpells.MountainBuster.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The only entry in 群攻 and the first in 自主判断, so whenever its switch is on and the cast
        /// succeeds, it takes priority over every other attack in those modes.
        /// </summary>
        private async Task<bool> MindBlast()
        {
            if (BlueMageSettings.MindBlast)
            {
                if (await MySpells.MindBlast.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> TonzeWeight()
        {
            if (BlueMageSettings.TonzeWeight)
            {
                if (await MySpells.TonzeWeight.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> HighVoltage()
        {
            if (BlueMageSettings.HighVoltage)
            {
                if (await MySpells.HighVoltage.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> FlyingFrenzy()
        {
            if (BlueMageSettings.FlyingFrenzy)
            {
                if (await MySpells.FlyingFrenzy.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Plaincracker()
        {
            if (BlueMageSettings.Plaincracker)
            {
                if (await MySpells.Plaincracker.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> AcornBomb()
        {
            if (BlueMageSettings.AcornBomb)
            {
                if (await MySpells.AcornBomb.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Needles()
        {
            if (BlueMageSettings.Needles)
            {
                if (await MySpells.Needles.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> TheRamsVoice()
        {
            if (BlueMageSettings.TheRamsVoice)
            {
                if (await MySpells.TheRamsVoice.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> TheDragonsVoice()
        {
            if (BlueMageSettings.TheDragonsVoice)
            {
                if (await MySpells.TheDragonsVoice.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> FireAngon()
        {
            if (BlueMageSettings.FireAngon)
            {
                if (await MySpells.FireAngon.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Eruption()
        {
            if (BlueMageSettings.Eruption)
            {
                if (await MySpells.Eruption.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> ShockStrike()
        {
            if (BlueMageSettings.ShockStrike)
            {
                if (await MySpells.ShockStrike.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> GlassDance()
        {
            if (BlueMageSettings.GlassDance)
            {
                if (await MySpells.GlassDance.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Self-buff: it is cast only while the player lacks an aura named after the spell, so it
        /// is not recast while the aura is active.
        /// </summary>
        private async Task<bool> ToadOil()
        {
            if (BlueMageSettings.ToadOil && !Core.Player.HasAura(MySpells.ToadOil.Name))
            {
                if (await MySpells.ToadOil.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> IceSpikes()
        {
            if (BlueMageSettings.IceSpikes)
            {
                // Casts only when at least one attacker has the player as its current target and
                // the player lacks the spell's aura. With no attackers, Any returns false and the
                // cast is skipped.
                if (GameObjectManager.Attackers.Any(em => em.CurrentTargetId == Core.Me.ObjectId) && !Core.Player.HasAura(MySpells.IceSpikes.Name))
                {
                    if (await MySpells.IceSpikes.Cast())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private async Task<bool> Bristle()
        {
            // Skips the cast while the player already has the Boost aura.
            if (BlueMageSettings.Bristle && !Core.Player.HasAura("Boost"))
            {
                if (await MySpells.Bristle.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region 活

        private async Task<bool> WhiteWind()
        {
            // Casts when Helpers.FriendsNearPlayer returns true for these arguments, or when the
            // player's own health is below 60 percent. For example, health at 59 casts and health
            // at 60 does not, unless the friends check passes.
            if ((Helpers.FriendsNearPlayer(MySpells.WhiteWind, 50, 15, 2) || Core.Player.CurrentHealthPercent < 60))
            {
                if (await MySpells.WhiteWind.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> BloodDrain()
        {
            // The comparison is strict: with BloodDrainPct at 30, mana at 29 casts and mana at 30
            // does not. The same method serves both the Heal tree and the 单体 attack list.
            if (BlueMageSettings.BloodDrain && Core.Me.CurrentManaPercent < BlueMageSettings.BloodDrainPct)
            {
                if (await MySpells.BloodDrain.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> LucidDreaming()
        {
            // Takes the spell from the Role group and casts it only when mana is strictly below
            // LucidDreamingPct.
            if (BlueMageSettings.LucidDreaming && Core.Player.CurrentManaPercent < BlueMageSettings.LucidDreamingPct)
            {
                if (await MySpells.Role.LucidDreaming.Cast())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> Swiftcast()
        {
            // Needs mana above 40 percent. Cast is called with explicit null and 0 arguments.
            if (BlueMageSettings.Swiftcast && Core.Player.CurrentManaPercent > 40)
            {
                if (await MySpells.Role.Swiftcast.Cast(null, 0))
                {
                    // After a successful cast, waits up to 3000 ms for the Swiftcast aura to
                    // appear on the player before going on.
                    await Coroutine.Wait(3000, () => Core.Player.HasAura(MySpells.Role.Swiftcast.Name));
                }
            }

            // Returns false on every path, so a selector calling this always goes on to its next
            // child.
            return false;
        }
        #endregion
    }
}
