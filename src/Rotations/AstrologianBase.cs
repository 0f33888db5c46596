/*
 * Builds the TreeSharp behavior trees for this job's fight phases and the coroutines they call.
 * Each tree is a PrioritySelector of ActionRunCoroutine nodes, so methods are tried top to bottom
 * and the first Task that returns true ends that tick. For that reason every method returns false
 * whenever it casts nothing. The methods share state through AstrologianSettings, the
 * PririnixHotkeyManager modes, the HealManager and RessManager party lists, and the card and seal
 * properties in the other part of this class. Pull reuses the Combat tree, and PreCombatBuff sets
 * the sect before any pre-fight card draw.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;
using TreeSharp;
using MelmeVan.Models.Jobs;
using MelmeVan.Spells;
using static ff14bot.Core;
using static MelmeVan.Rotations.Helpers;

namespace MelmeVan.Rotations
{
    public sealed partial class Astrologian : Rotation
    {
        #region Rotation

        /// <summary>
        /// Gravity comes first so the group attack wins whenever the rotation mode allows it.
        /// Combust keeps the damage-over-time effect up, and Malefic is the filler that fails only
        /// when damage is stopped or the cast fails.
        /// </summary>
        public override Composite Combat()
        {
            return new PrioritySelector(
                    new ActionRunCoroutine(r => Gravity()),
                    new ActionRunCoroutine(r => Combust()),
                    new ActionRunCoroutine(r => Malefic())
                );
        }

        public override Composite CombatBuff()
        {
            // The card group runs only while AstrologianSettings.Draw is on. Inside it, Divination
            // and Play come before Draw and Redraw so that a held card is spent before a new one
            // is fetched. The last branch only runs a task that returns false, so it never
            // succeeds.
            return new PrioritySelector(
                    new Decorator(new PrioritySelector(
                            new ActionRunCoroutine(r => Zero.SummonChocobo()),
                            new ActionRunCoroutine(r => Zero.ChocoboStance()),
                            new ActionRunCoroutine(r => Synastry()),
                            new ActionRunCoroutine(r => NeutralSect()),
                            new ActionRunCoroutine(r => Lightspeed()),
                            new ActionRunCoroutine(r => LucidDreaming()),
                            new ActionRunCoroutine(r => EarthlyStar())
                        )),

                    new Decorator(r => AstrologianSettings.Draw,
                    new PrioritySelector(
                        new ActionRunCoroutine(r => Divination()),
                        new ActionRunCoroutine(r => Play()),
                        new ActionRunCoroutine(r => SleeveDraw()),
                        new ActionRunCoroutine(r => Draw()),
                        new ActionRunCoroutine(r => Redraw()),
                        new ActionRunCoroutine(r => MinorArcana())
                        )),

                    new Decorator(new PrioritySelector(
                            new ActionRunCoroutine(r => Task.FromResult(false))
                        ))
                );
        }
        public override Composite Heal()
        {
            // The whole heal tree is skipped when HealingMode equals 关闭. Order is priority: raises
            // first, then tank-focused heals, the Horoscope handling, group heals, single-target
            // heals from the strongest to Benefic, and Esuna last, so a cleanse happens only when
            // no heal was cast that tick.
            return new PrioritySelector(
                new Decorator(r => !PririnixHotkeyManager.Hotkeys.HealingMode.Equals(Models.Hotkeys.HealingModes.关闭),
                new PrioritySelector(
                    new ActionRunCoroutine(r => Ascend()),
                    new ActionRunCoroutine(r => CelestialIntersection()),
                    new ActionRunCoroutine(r => StellarDetonation()),
                    new ActionRunCoroutine(r => AspectedBeneficTank()),
                    new ActionRunCoroutine(r => HoroscopeActive()),
                    new ActionRunCoroutine(r => Horoscope()),
                    new ActionRunCoroutine(r => CelestialOpposition()),
                    new ActionRunCoroutine(r => AspectedHelios()),
                    new ActionRunCoroutine(r => Helios()),
                    new ActionRunCoroutine(r => AspectedBenefic()),
                    new ActionRunCoroutine(r => EssentialDignity()),
                    new ActionRunCoroutine(r => BeneficII()),
                    new ActionRunCoroutine(r => Benefic()),
                    new ActionRunCoroutine(r => Esuna())
                )));
        }

        public override Composite PreCombatBuff()
        {
            // NocturnalSect is tried before DiurnalSect. Out-of-combat card handling needs both
            // the Draw and CardPreCombat settings, and it uses DrawPre instead of Draw.
            return new PrioritySelector(
                new ActionRunCoroutine(r => Zero.SummonChocobo()),
                new ActionRunCoroutine(r => NocturnalSect()),
                new ActionRunCoroutine(r => DiurnalSect()),
                new Decorator(r => AstrologianSettings.Draw && AstrologianSettings.CardPreCombat,
                new PrioritySelector(
                    new ActionRunCoroutine(r => DrawPre()),
                    new ActionRunCoroutine(r => Redraw()),
                    new ActionRunCoroutine(r => MinorArcana())
                ))
                );
        }

        public override Composite Pull()
        {
            // Returns a new Combat tree, so a pull uses the normal damage priority.
            return Combat();
        }

        #endregion Rotation

        #region Utilities

        /// <summary>
        /// Reads Instance on every access, so each check sees the current settings.
        /// </summary>
        private static AstrologianModel AstrologianSettings => AstrologianModel.Instance;

        #endregion Utilities

        #region Combat

        private static async Task<bool> Malefic()
        {
            // Picks the highest tier the player has learned. For example, with MaleficIII learned
            // but not MaleficIV, spell is MaleficIII. Plain Malefic is the fallback and gets no
            // HasSpell check.
            Spell spell = ActionManager.HasSpell(MySpells.MaleficIV.ID) ? MySpells.MaleficIV :
                         ActionManager.HasSpell(MySpells.MaleficIII.ID) ? MySpells.MaleficIII :
                         ActionManager.HasSpell(MySpells.MaleficII.ID) ? MySpells.MaleficII : MySpells.Malefic;
            // When StopDamage is true the cast is never attempted, so the selector moves on.
            return !StopDamage && await spell.Cast();
        }

        private static async Task<bool> Combust()
        {
            Spell spell = ActionManager.HasSpell(MySpells.CombustIII.ID) ? MySpells.CombustIII :
                         ActionManager.HasSpell(MySpells.CombustII.ID) ? MySpells.CombustII : MySpells.Combust;
            // The chosen tier's name is also the aura name passed to HasAura, so the check follows
            // whichever tier is cast. The cast happens only when StopDots is false and that
            // HasAura call, given true and 4000, returns false.
            return !StopDots && !HasAura(Player.CurrentTarget, spell.Name, true, 4000) && await spell.Cast();
        }

        private static async Task<bool> Gravity()
        {
            // Returns false in RotationMode 单体 or when StopDamage is true. Otherwise it casts with
            // no enemy-count check here, so Gravity outranks Combust and Malefic whenever it can
            // be cast.
            if (StopDamage || PririnixHotkeyManager.Hotkeys.RotationMode.Equals(Models.Hotkeys.Modes.单体))
            { return false; }
            else
            { return await MySpells.Gravity.Cast(); }
        }

        private static async Task<bool> EarthlyStar()
        {
            // Needs HealersSwitchMode other than 关闭, the EarthlyStar setting on, and the player
            // standing still.
            if (PririnixHotkeyManager.Hotkeys.HealersSwitchMode.Equals(Models.Hotkeys.HealersSwitchModes.关闭) || !AstrologianSettings.EarthlyStar || MovementManager.IsMoving) return false;
            // With 当前T, the star goes on the first HealManager member for which
            // IsCurrentTargetTarget holds. If there is none, control drops to the final return
            // false and no other placement is tried.
            if (PririnixHotkeyManager.Hotkeys.HealersPositionMode.Equals(Models.Hotkeys.HealersPositionModes.当前T))
            {
                BattleCharacter tank = HealManager.FirstOrDefault(hm => IsCurrentTargetTarget(hm));
                if (tank != null) return await MySpells.EarthlyStarTarget.Cast(tank);
            }
            else if (PririnixHotkeyManager.Hotkeys.HealersPositionMode.Equals(Models.Hotkeys.HealersPositionModes.自己位置))
            { return await MySpells.EarthlyStar.Cast(); }
            else if (PririnixHotkeyManager.Hotkeys.HealersPositionMode.Equals(Models.Hotkeys.HealersPositionModes.怪物与自己之间))
            { return await MySpells.EarthlyStarBetweenPlayerAndTarget.Cast(); }
            else if (Player.HasTarget && Player.CurrentTarget.Distance() - Player.CurrentTarget.CombatReach - Player.CombatReach < 3) return await MySpells.EarthlyStarTarget.Cast();
            return false;
        }

        private static async Task<bool> StellarDetonation()
        {
            // UseHealAoe is evaluated before the setting check, so it runs even when
            // StellarDetonation is off. It uses AspHeliosPct, a radius of 15 and a minimum of 3
            // members.
            bool useaoe = await UseHealAoe(MySpells.StellarDetonation, AstrologianSettings.AspHeliosPct, 15f, 3);

            // Besides the group-heal case, the spell is also used on a current target that is not
            // a boss and is below 20% health.
            if (AstrologianSettings.StellarDetonation && (useaoe ||
                Core.Me.HasTarget && Core.Me.CurrentTarget.CurrentHealthPercent < 20 && !IsBoss(Core.Me.CurrentTarget)))
            { return await MySpells.StellarDetonation.Cast(); }
            return false;
        }

        private static async Task<bool> Lightspeed()
        {
            if (AstrologianSettings.Lightspeed)
            {
                // lowTank is a tank that the current target is attacking and whose health is below
                // BeneficPct.
                BattleCharacter lowTank = HealManager.FirstOrDefault(hm => IsTank(hm) && IsCurrentTargetTarget(hm) && hm.CurrentHealthPercent < AstrologianSettings.BeneficPct);
                // && binds tighter than ||, so the enemy-count condition counts only when lowTank
                // exists. Any single condition is enough: at least LightspeedCount members below
                // LightspeedPct, that enemy case, or mana under 40%.
                if (HealManager.Count(hm => hm.CurrentHealthPercent < AstrologianSettings.LightspeedPct) >= AstrologianSettings.LightspeedCount ||
                    EnemiesNearTarget(MySpells.Lightspeed.ID, AoECount, 5) && lowTank != null || Core.Me.CurrentManaPercent < 40)
                { return await MySpells.Lightspeed.Cast(); }
            }
            return false;
        }

        private static async Task<bool> Synastry()
        {
            // Synastry is gated by the NeutralSect setting. It targets the same kind of low,
            // targeted tank that Lightspeed looks for.
            if (AstrologianSettings.NeutralSect)
            {
                BattleCharacter lowTank = HealManager.FirstOrDefault(hm => IsTank(hm) && IsCurrentTargetTarget(hm) && hm.CurrentHealthPercent < AstrologianSettings.BeneficPct);
                {
                    if (lowTank != null) return await MySpells.Synastry.Cast(lowTank);
                }
            }
            return false;
        }

        private static async Task<bool> NeutralSect()
        {
            if (AstrologianSettings.NeutralSect)
            {
                BattleCharacter lowTank = HealManager.FirstOrDefault(hm => IsTank(hm) && IsCurrentTargetTarget(hm) && hm.CurrentHealthPercent < AstrologianSettings.NeutralSectPct);
                // Casts when at least NeutralSectCount members are below NeutralSectPct, or when
                // the targeted tank alone is below that percentage.
                if (HealManager.Count(hm => hm.CurrentHealthPercent < AstrologianSettings.NeutralSectPct) >= AstrologianSettings.NeutralSectCount ||
                    lowTank != null) return await MySpells.NeutralSect.Cast();
            }
            return false;
        }

        private static async Task<bool> Divination()
        {
            // Counts members whose distance minus their CombatReach is at most 15. The count must
            // be greater than NumMembers - 2, so with 8 party members at least 7 HealManager
            // entries must be in range.
            if (AstrologianSettings.Divination &&
                Player.InCombat && HealManager.Count(hm => hm.Distance(Player) - hm.CombatReach <= 15) > PartyManager.NumMembers - 2)
            { return await MySpells.Divination.Cast(); }
            return false;
        }

        #endregion Combat

        #region Combat Buff

        /// <summary>
        /// Wraps the synchronous FriendsNearPlayer result in a completed task. The arguments are
        /// the spell, the health threshold, the radius and the minimum member count.
        /// </summary>
        private static async Task<bool> UseHealAoe(Spell sp, int pct = 60, float radius = 15.0f, int count = 1)
        {
            return await Task.FromResult(FriendsNearPlayer(sp, pct, radius, count));
        }

        private static async Task<bool> Benefic()
        {
            // Skipped while the player has their own aura 815. The mana gate passes when
            // StopBenefic is off or mana is at least StopBeneficPct.
            if (AstrologianSettings.Benefic && !Core.Me.HasMyAura(815))
            {
                if (!AstrologianSettings.StopBenefic || Player.CurrentManaPercent >= AstrologianSettings.StopBeneficPct)
                {
                    // With PartyHeal on, only tanks or the current target's target qualify. With
                    // it off, any member below BeneficPct qualifies, and the first match in
                    // HealManager order wins.
                    BattleCharacter lowMember = AstrologianSettings.PartyHeal ?
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.BeneficPct && (IsTank(hm) || IsCurrentTargetTarget(hm))) :
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.BeneficPct);

                    if (lowMember != null) return await MySpells.Benefic.Cast(lowMember);
                }
            }

            return false;
        }

        private static async Task<bool> BeneficII()
        {
            if (AstrologianSettings.BeneficII)
            {
                if (!AstrologianSettings.StopBeneficII || Player.CurrentManaPercent >= AstrologianSettings.StopBeneficIIPct)
                {
                    // The threshold for the targeted member depends on aura 815: BeneficPct while
                    // the player has it, BeneficIIPct otherwise.
                    int pct = Core.Me.HasMyAura(815) ? AstrologianSettings.BeneficPct : AstrologianSettings.BeneficIIPct;
                    // && binds before ||, so there are two routes. One is a member with no
                    // HealingHots aura below BeneficIIPct; the other is the current target's
                    // target below pct, whatever auras it has.
                    BattleCharacter lowMember = HealManager.FirstOrDefault(hm =>
                        !hm.CharacterAuras.Any(a => HealingHots.Contains(a.Name)) && hm.CurrentHealthPercent < AstrologianSettings.BeneficIIPct ||
                         IsCurrentTargetTarget(hm) && hm.CurrentHealthPercent < pct);

                    if (lowMember != null) return await MySpells.BeneficII.Cast(lowMember);
                }
            }

            return false;
        }

        private static async Task<bool> EssentialDignity()
        {
            if (AstrologianSettings.EssDignity)
            {
                // Members that have a HealingHots aura are skipped unless they are the current
                // target's target.
                BattleCharacter lowMember =
                    HealManager.FirstOrDefault(hm => (!hm.CharacterAuras.Any(a => HealingHots.Contains(a.Name)) || IsCurrentTargetTarget(hm)) && hm.CurrentHealthPercent < AstrologianSettings.EssDignityPct);

                if (lowMember != null) return await MySpells.EssentialDignity.Cast(lowMember);
            }

            return false;
        }

        private static async Task<bool> CelestialIntersection()
        {
            if (AstrologianSettings.CelestialIntersection)
            {
                // Only the current target's target qualifies, and only when it is below
                // AspBeneficPct and has neither aura 1889 nor aura 1888.
                BattleCharacter lowMember = HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.AspBeneficPct &&
                    IsCurrentTargetTarget(hm) && !hm.HasAura(1889) && !hm.HasAura(1888));
                if (lowMember != null) return await MySpells.CelestialIntersection.Cast(lowMember);
            }
            return false;
        }

        private static async Task<bool> AspectedBenefic()
        {
            // Needs a sect aura on the player (SectActive) and then the StopAspBenefic mana gate.
            if (AstrologianSettings.AspBenefic && SectActive)
            {
                if (!AstrologianSettings.StopAspBenefic || Player.CurrentManaPercent >= AstrologianSettings.StopAspBeneficPct)
                {
                    // Under DiurnalSect, members that already have any HealingHots aura are
                    // skipped. PartyHeal on uses BeneficPct as the threshold, and off uses
                    // AspBeneficPct.
                    if (Player.HasAura(MySpells.DiurnalSect.Name))
                    {
                        BattleCharacter lowMember = await Task.FromResult(AstrologianSettings.PartyHeal ?
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.BeneficPct && !hm.CharacterAuras.Any(aura => HealingHots.Contains(aura.Name))) :
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.AspBeneficPct && !hm.CharacterAuras.Any(aura => HealingHots.Contains(aura.Name))));

                        if (lowMember != null) return await MySpells.AspectedBenefic.Cast(lowMember);
                    }
                    else if (Player.HasAura(MySpells.NocturnalSect.Name))
                    {
                        BattleCharacter lowMember = await Task.FromResult(AstrologianSettings.PartyHeal ?
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.BeneficPct && !HasAura(hm, 837u, true, 0)) :
                        HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.AspBeneficPct && !HasAura(hm, 837u, true, 0)));

                        if (lowMember != null) return await MySpells.AspectedBenefic.Cast(lowMember);
                    }
                }
            }
            return false;
        }

        private static async Task<bool> AspectedBeneficTank()
        {
            // This method has no mana gate and no SectActive check. With neither sect aura on the
            // player, it falls through to false.
            if (AstrologianSettings.AspBenefic)
            {
                if (Player.HasAura(MySpells.DiurnalSect.Name))
                {
                    // Tanks or the current target's target below AspBeneficPct qualify, unless
                    // they already carry the player's own AspectedBenefic aura.
                    BattleCharacter tank = await Task.FromResult(HealManager.FirstOrDefault(hm => ((IsTank(hm) || IsCurrentTargetTarget(hm)) && hm.CurrentHealthPercent < AstrologianSettings.AspBeneficPct) && !hm.HasMyAura(MySpells.AspectedBenefic.Name)));

                    if (tank != null) return await MySpells.AspectedBenefic.Cast(tank);
                }
                else if (Player.HasAura(MySpells.NocturnalSect.Name))
                {
                    BattleCharacter tank = await Task.FromResult(HealManager.FirstOrDefault(hm => ((IsTank(hm) || IsCurrentTargetTarget(hm)) && hm.CurrentHealthPercent < AstrologianSettings.AspBeneficPct) && !HasAura(hm, 837u, true, 0)));

                    if (tank != null) return await MySpells.AspectedBenefic.Cast(tank);
                }
            }
            return false;
        }

        private static async Task<bool> CelestialOpposition()
        {
            // Uses a fixed 90% health threshold on the current target's target.
            BattleCharacter target = await Task.FromResult(HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < 90 && IsCurrentTargetTarget(hm)));
            // The radius comes from the game's spell data rather than a setting.
            bool useaoe = await UseHealAoe(MySpells.CelestialOpposition, AstrologianSettings.AspHeliosPct, DataManager.GetSpellData(MySpells.CelestialOpposition.ID).Radius, 1);

            // Casts when enough members in range are below AspHeliosPct, or when AoECount enemies
            // are within 7 and the targeted member exists.
            if (AstrologianSettings.CelestialOpposition && (useaoe ||
                EnemiesNearPlayer(MySpells.CelestialOpposition.ID, AoECount, 7) && target != null)
                )
            { return await MySpells.CelestialOpposition.Cast(); }
            return false;
        }

        private static async Task<bool> Horoscope()
        {
            // Returns false while either Horoscope aura is on the player, so a placed Horoscope is
            // left for HoroscopeActive to trigger.
            if (!AstrologianSettings.Horoscope ||
                Core.Me.HasMyAura("Horoscope") || Core.Me.HasMyAura("Horoscope Helios"))
            { return false; }

            // The threshold is 20 points above HoroscopePct. For example, HoroscopePct 60 accepts
            // a targeted member below 80.
            BattleCharacter target = await Task.FromResult(HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.HoroscopePct + 20 && IsCurrentTargetTarget(hm)));
            bool useaoe = await Task.FromResult(EnemiesNearPlayer(MySpells.Horoscope.ID, AoECount, 7));

            // || short-circuits, so the enemy-and-target route is used only when the group-heal
            // check fails.
            return (await UseHealAoe(MySpells.Horoscope, AstrologianSettings.HoroscopePct, DataManager.GetSpellData(MySpells.Horoscope.ID).Radius, 1) ||
                useaoe && target != null) && await MySpells.Horoscope.Cast();
        }

        private static async Task<bool> HoroscopeActive()
        {
            if (!AstrologianSettings.HoroscopeActive)
            { return false; }

            // Acts only while a Horoscope or Horoscope Helios aura is on the player.
            if (Core.Me.HasMyAura("Horoscope") || Core.Me.HasMyAura("Horoscope Helios"))
            {
                BattleCharacter target = await Task.FromResult(HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < AstrologianSettings.HoroscopeActivePct && IsCurrentTargetTarget(hm)));
                bool useaoe = await Task.FromResult(EnemiesNearPlayer(MySpells.HoroscopeActive.ID, AoECount, 7));

                // The group check uses Horoscope's radius from spell data, not HoroscopeActive's
                // own radius.
                if (await UseHealAoe(MySpells.HoroscopeActive, AstrologianSettings.HoroscopeActivePct, DataManager.GetSpellData(MySpells.Horoscope.ID).Radius, 1) ||
                useaoe && target != null)
                {
                    // Under heal pressure, the early trigger happens only for the Horoscope Helios
                    // aura. Plain Horoscope falls through to the timing check below.
                    if (Core.Me.HasMyAura("Horoscope Helios"))
                    {
                        return await MySpells.HoroscopeActive.Cast();
                    }
                }

                // The final cast happens only when both HasAura calls with 4500 return false.
                if (HasAura(Core.Me, "Horoscope", true, 4500) || HasAura(Core.Me, "Horoscope Helios", true, 4500))
                { return false; }

                return await MySpells.HoroscopeActive.Cast();
            }
            return false;
        }

        private static async Task<bool> Helios()
        {
            if (AstrologianSettings.Helios)
            {
                if (!AstrologianSettings.StopHelios || Player.CurrentManaPercent >= AstrologianSettings.StopHeliosPct)
                {
                    // Fires when UseHealAoe passes with HeliosPct and the radius from spell data.
                    if (await UseHealAoe(MySpells.Helios, AstrologianSettings.HeliosPct, DataManager.GetSpellData(MySpells.Helios.ID).Radius, 1))
                    {
                        // The Horoscope cast's result is ignored, so Helios is still attempted
                        // whether or not Horoscope went off.
                        await MySpells.Horoscope.Cast(null, 0);
                        return await MySpells.Helios.Cast();
                    }
                }
            }
            return false;
        }

        private static async Task<bool> AspectedHelios()
        {
            // Returns early while the player has their own AspectedHelios aura, so that same check
            // on the later line always passes.
            if (!AstrologianSettings.AspHelios || !SectActive || Player.HasMyAura(MySpells.AspectedHelios.Name))
            { return false; }

            if (!AstrologianSettings.StopAspHelios || Player.CurrentManaPercent >= AstrologianSettings.StopAspHeliosPct)
            {
                // Also skipped while the player has aura 837, their own 1880, aura 1879, or
                // Horoscope Helios.
                if (!Player.HasMyAura(MySpells.AspectedHelios.Name) && !Player.HasAura(837) && !Player.HasMyAura(1880) && !Player.HasAura(1879) && !Core.Me.HasMyAura("Horoscope Helios"))
                {
                    if (await UseHealAoe(MySpells.AspectedHelios, AstrologianSettings.AspHeliosPct, DataManager.GetSpellData(MySpells.AspectedHelios.ID).Radius, 1))
                    {
                        // As in Helios, Horoscope is attempted first and its result does not
                        // affect the AspectedHelios cast.
                        await MySpells.Horoscope.Cast(null, 0);
                        return await MySpells.AspectedHelios.Cast();
                    }
                }
            }

            return false;
        }

        private static async Task<bool> Ascend()
        {
            // Requires the Ascend setting and at least 30% mana.
            if (!AstrologianSettings.Ascend || Player.CurrentManaPercent < 30)
            { return false; }

            // Takes the first entry RessManager yields; when it is empty, nothing is attempted.
            BattleCharacter target = RessManager.FirstOrDefault();
            if (target == null) return false;

            // Both Swiftcast and Ascend must be castable before anything is spent.
            if (ActionManager.CanCast(MySpells.Role.Swiftcast.ID, null) &&
                ActionManager.CanCast(MySpells.Ascend.ID, target))
            {
                // Coroutine.Wait polls for up to 1000 ms, and each poll blocks on
                // Cast(...).Result. Swiftcast may therefore be attempted more than once until a
                // call returns true.
                if (await Coroutine.Wait(1000, () => MySpells.Role.Swiftcast.Cast(null, 0).Result))
                {
                    // Then waits up to 2000 ms for Ascend's adjusted cast time to reach zero. It
                    // checks CanCast again because the target's state may have changed during the
                    // wait.
                    if (await Coroutine.Wait(2000, () => DataManager.GetSpellData(MySpells.Ascend.ID).AdjustedCastTime == TimeSpan.Zero) &&
                        ActionManager.CanCast(MySpells.Ascend.ID, target))
                    {
                        return await MySpells.Ascend.Cast(target);
                    }
                }
            }

            // Any failed step ends here with false.
            return await Task.FromResult(false);
        }

        private static async Task<bool> Play()
        {
            // Only plays cards in combat.
            if (!AstrologianSettings.Play || !Core.Me.InCombat) return false;
            GameObject obj = null;
            // Balance, Arrow and Spear go to IsMelee members; Bole, Ewer and Spire go to IsRanged
            // members. Each pair is tied to one seal (Solar, Lunar, Celestial), and a card is
            // played only when that seal isn't held yet or DivinationReady is true. Any other
            // Arcana value leaves obj null.
            switch (ActionResourceManager.Astrologian.Arcana)
            {
                case ActionResourceManager.Astrologian.AstrologianCard.Balance:
                    if (!SolarSeal || DivinationReady)
                    {
                        // Members with any CardBuffs aura are skipped, so a member already
                        // carrying a card effect or Weakness gets no card.
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;

                case ActionResourceManager.Astrologian.AstrologianCard.Bole:
                    if (!SolarSeal || DivinationReady)
                    {
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;

                case ActionResourceManager.Astrologian.AstrologianCard.Arrow:
                    if (!LunarSeal || DivinationReady)
                    {
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;

                case ActionResourceManager.Astrologian.AstrologianCard.Ewer:
                    if (!LunarSeal || DivinationReady)
                    {
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;

                case ActionResourceManager.Astrologian.AstrologianCard.Spear:
                    if (!CelestialSeal || DivinationReady)
                    {
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;

                case ActionResourceManager.Astrologian.AstrologianCard.Spire:
                    if (!CelestialSeal || DivinationReady)
                    {
                        obj = PririnixManagers.AstrologianCard
                            .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                            .Any(aura => CardBuffs
                                .Contains(aura.Name)));
                    }
                    break;
            }

            // When no target was chosen, this returns false without casting.
            return obj != null && await MySpells.Play.Cast(obj);
        }

        private static async Task<bool> Draw()
        {
            // Draws only when no card is held.
            return !HasCard && await MySpells.Draw.Cast();
        }

        private async Task<bool> DrawPre()
        {
            // Same as Draw but calls Cast(null, 0), and it is the variant PreCombatBuff uses.
            return !HasCard && await MySpells.Draw.Cast(null, 0);
        }

        private static async Task<bool> Redraw()
        {
            bool needCard = false;
            // Redraws only when a card is held, not all three seals are held, and the held card's
            // seal is already owned. For example, Balance while SolarSeal is held sets needCard.
            if (HasCard && !AllSeal)
            {
                switch (ActionResourceManager.Astrologian.Arcana)
                {
                    case ActionResourceManager.Astrologian.AstrologianCard.Balance:
                        if (SolarSeal)
                        { needCard = true; }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Bole:
                        if (SolarSeal)
                        { needCard = true; }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Arrow:
                        if (LunarSeal)
                        { needCard = true; }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Ewer:
                        if (LunarSeal)
                        { needCard = true; }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Spear:
                        if (CelestialSeal)
                        { needCard = true; }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Spire:
                        if (CelestialSeal)
                        { needCard = true; }
                        break;

                    default:
                        break;
                }

                if (needCard) return await MySpells.Redraw.Cast();
            }
            return false;
        }

        private static async Task<bool> MinorArcana()
        {
            // Runs when a card is held and either all seals are held or Redraw has fewer than
            // 1 charge.
            if (HasCard && (AllSeal || DataManager.GetSpellData(MySpells.Redraw.ID).Charges < 1))
            {
                GameObject obj = null;
                // Uses the same melee and ranged matching as Play, but only when the card's seal
                // is already held, which is the reverse of Play's seal test.
                switch (ActionResourceManager.Astrologian.Arcana)
                {
                    case ActionResourceManager.Astrologian.AstrologianCard.Balance:
                        if (SolarSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                                .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                                .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Bole:
                        if (SolarSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                               .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                               .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Arrow:
                        if (LunarSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                                .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                                .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Ewer:
                        if (LunarSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                               .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                               .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Spear:
                        if (CelestialSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                                .FirstOrDefault(hm => IsMelee(hm) && !hm.CharacterAuras
                                .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    case ActionResourceManager.Astrologian.AstrologianCard.Spire:
                        if (CelestialSeal)
                        {
                            obj = PririnixManagers.AstrologianCard
                                .FirstOrDefault(hm => IsRanged(hm) && !hm.CharacterAuras
                                .Any(aura => CardBuffs.Contains(aura.Name)));
                        }
                        break;

                    default:
                        break;
                }

                if (obj != null) return await MySpells.MinorArcana.Cast(obj);
            }
            return false;
        }

        private static async Task<bool> Undraw()
        {
            // Casts Undraw with no conditions of its own.
            return await MySpells.Undraw.Cast();
        }

        private static async Task<bool> SleeveDraw()
        {
            // Only when no card is held and not every seal is owned.
            return AstrologianSettings.SleeveDraw && !HasCard && !AllSeal && await MySpells.SleeveDraw.Cast();
        }

        private static async Task<bool> DiurnalSect()
        {
            // && binds before ||: Diurnal is chosen when Sect is 白昼学派, or when it is 黑夜学派 but
            // NocturnalSect hasn't been learned.
            if ((AstrologianSettings.Sect.Equals(AstrologianSects.白昼学派) || AstrologianSettings.Sect.Equals(AstrologianSects.黑夜学派) && !ActionManager.HasSpell(MySpells.NocturnalSect.ID)))
            {
                if (!Player.HasAura(MySpells.DiurnalSect.Name)) return await MySpells.DiurnalSect.Cast();
            }
            return false;
        }

        private static async Task<bool> NocturnalSect()
        {
            // Casts only when the chosen Sect is 黑夜学派 and its aura is missing.
            return AstrologianSettings.Sect.Equals(AstrologianSects.黑夜学派) && !Player.HasAura(MySpells.NocturnalSect.Name) && await MySpells.NocturnalSect.Cast();
        }

        private static bool HasCardBuff(BattleCharacter unit)
        {
            // True when any aura name is in CardBuffs. Play and MinorArcana inline the same
            // test.
            return unit.CharacterAuras.Any(aura => CardBuffs.Contains(aura.Name));
        }

        #endregion Combat Buff

        #region Standalone Buff

        private static async Task<bool> Esuna()
        {
            if (AstrologianSettings.Esuna)
            {
                // With PartyHeal off, only the player is checked. With it on, the first
                // HealManager member with a dispellable effect is chosen.
                BattleCharacter friend = !AstrologianSettings.PartyHeal ?
                    (!HasDispellable(Player) ? null : Player) :
                    HealManager.FirstOrDefault(hm => HasDispellable(hm));
                if (friend != null) return await MySpells.Role.Esuna.Cast(friend);
            }
            return false;
        }

        private static async Task<bool> LucidDreaming()
        {
            // Casts only while mana is below LucidDreamingPct.
            return AstrologianSettings.LucidDreaming && Player.CurrentManaPercent < AstrologianSettings.LucidDreamingPct && await MySpells.Role.LucidDreaming.Cast();
        }

        #endregion Standalone Buff
    }
}
