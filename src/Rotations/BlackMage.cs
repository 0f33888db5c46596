using System.Threading.Tasks;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;
using Buddy.Coroutines;
using MelmeVan.Spells;
using System;
using ff14bot.Enums;
using System.Linq;
using MelmeVan.Spells.Main;
using TreeSharp;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace MelmeVan.Rotations
{
    public sealed partial class BlackMage : Rotation, INotifyPropertyChanged
    {
        public override Composite Combat()
        {
            return new PrioritySelector(
                new ActionRunCoroutine(r => ThunderII()),
                new ActionRunCoroutine(r => Foul()),
                new ActionRunCoroutine(r => Flare()),
                new ActionRunCoroutine(r => FireII()),
                new ActionRunCoroutine(r => Freeze()),
                new ActionRunCoroutine(r => Task.FromResult(Aoe())),
                new ActionRunCoroutine(r => Firestarter()),
                new ActionRunCoroutine(r => BlizzardIV()),
                new ActionRunCoroutine(r => Thunder()),
                new ActionRunCoroutine(r => Xenoglossy()),
                new ActionRunCoroutine(r => Fire()),
                new ActionRunCoroutine(r => FireIII()),
                new ActionRunCoroutine(r => Despair()),
                new ActionRunCoroutine(r => FireIV()),
                new ActionRunCoroutine(r => BlizzardIII()),
                new ActionRunCoroutine(r => BlizzardII()),
                new ActionRunCoroutine(r => UmbralSoul()),
                new ActionRunCoroutine(r => Blizzard()),
                new ActionRunCoroutine(r => Scathe())
                );
        }

        public override Composite CombatBuff()
        {
            return new PrioritySelector(
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(r => Zero.SummonChocobo()),
                        new ActionRunCoroutine(r => Zero.ChocoboStance())
                        )
                    ),
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(r => Transpose()),
                        new ActionRunCoroutine(r => Manafont()),
                        new ActionRunCoroutine(r => Sharpcast()),
                        new ActionRunCoroutine(r => Helpers.UsePotion()),
                        new ActionRunCoroutine(r => Helpers.HpPotion()),
                        new ActionRunCoroutine(r => Triplecast()),
                        new ActionRunCoroutine(r => Enochian()),
                        new ActionRunCoroutine(r => LeyLines()),
                        new ActionRunCoroutine(r => LucidDreaming())
                        )
                    )
                );
        }

        public override Composite Heal()
        {
            return new PrioritySelector(
                new ActionRunCoroutine(r => UmbralSoulPre()));
        }

        public override Composite PreCombatBuff()
        {
            return new PrioritySelector(
                new ActionRunCoroutine(r => Zero.SummonChocobo()),
                new ActionRunCoroutine(r => Helpers.UseMeal()));                
        }

        public override Composite Pull()
        {
            return new PrioritySelector(
                new ActionRunCoroutine(r => SharpcastPre()),
                new ActionRunCoroutine(r => ThunderPre()),
                new Decorator(Combat()));
        }


        public static Models.Jobs.BlackMageModel BlackMageSettings
        {
            get
            {
                return Models.Jobs.BlackMageModel.Instance;
            }
        }


        private async Task<bool> Blizzard()
        {
            if (Core.Player.CurrentMana < FireCost && ActionResourceManager.BlackMage.AstralStacks == 0 || ActionResourceManager.BlackMage.UmbralStacks < 2 && ActionResourceManager.BlackMage.UmbralStacks > 0 || !ActionManager.HasSpell(MySpells.Fire.ID))
            {
                return await MySpells.Blizzard.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> UmbralSoul()
        {
            if (ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds > 2000)
            {
                return false;
            }
            return await MySpells.UmbralSoul.Cast(null, 1000);
        }

        private async Task<bool> UmbralSoulPre()
        {
            if (BlackMageSettings.UmbralSoulPre)
            {
                if (Core.Player.HasTarget == false)
                {
                    if (ActionResourceManager.BlackMage.UmbralHearts < 3 || ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds <= 2000)
                    {
                        return await MySpells.UmbralSoul.Cast(null, 1000);
                    }
                }
            }
            return false;
        }

        private async Task<bool> Fire()
        {
            if (Core.Player.HasAura("Firestarter"))
            {
                return false;
            }
            if (AstralFire && ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds <= 7000 && Core.Player.CurrentMana >= FireCost * 8 || !ActionManager.HasSpell(MySpells.FireIII.ID) && ActionResourceManager.BlackMage.UmbralStacks == 0 || !ActionResourceManager.BlackMage.Enochian && ActionResourceManager.BlackMage.AstralStacks > 0 || ActionResourceManager.BlackMage.AstralStacks > 0 && Core.Me.ClassLevel >= 40 && ActionResourceManager.BlackMage.AstralStacks < 3)
            {
                return await MySpells.Fire.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> BlizzardIII()
        {
            if (ActionManager.HasSpell(MySpells.Despair.ID))
            {
                if ((ActionResourceManager.BlackMage.UmbralStacks < 1 && !AstralFire && (!BlackMageSettings.OpenThunder || Core.Player.InCombat)) || (Core.Player.CurrentMana < FireCost && AstralFire))
                {
                    return await MySpells.BlizzardIII.Cast(null, 1000);
                }
            }
            else if (ActionResourceManager.BlackMage.UmbralStacks < 1 && !AstralFire || (Core.Player.CurrentMana < FireCost * 2 && AstralFire))
            {
                return await MySpells.BlizzardIII.Cast(null, 1000);
            }
            return false;

        }

        private async Task<bool> FireIII()
        {
            if (ActionResourceManager.BlackMage.AstralStacks == 0 && BlackMageSettings.OpenThunder || ActionResourceManager.BlackMage.UmbralStacks > 0)
            {
                if (ActionResourceManager.BlackMage.UmbralHearts == 3 || !ActionResourceManager.BlackMage.Enochian || Core.Player.CurrentManaPercent >= 85)
                {
                    return await MySpells.FireIII.Cast(null, 1000);
                }
            }
            return false;
        }

        private async Task<bool> Firestarter()
        {
            if (RecentTriplecast || Core.Me.HasAura(MySpells.Role.Swiftcast.Name))
            {
                return false;
            }
            double minThreshold = ActionManager.HasSpell(MySpells.Manafont.ID) && ActionManager.ActionReady(ActionType.Spell, MySpells.Manafont.ID) ? FireCost : FireCost * 3;
            if (AstralFire && Core.Player.HasAura(165))
            {
                if (MovementManager.IsMoving || Core.Player.CurrentMana < minThreshold)
                {
                    return await MySpells.FireIII.Cast(null, 1000);
                }
            }
            return false;
        }

        private async Task<bool> FireIV()
        {
            return ActionResourceManager.BlackMage.Enochian && ActionResourceManager.BlackMage.AstralStacks == 3 && await MySpells.FireIV.Cast(null, 1000);
        }

        private async Task<bool> Despair()
        {
            if (ActionResourceManager.BlackMage.Enochian && ActionResourceManager.BlackMage.AstralStacks == 3 && ActionResourceManager.BlackMage.UmbralHearts == 0 && (Core.Player.CurrentMana < FireCost * 3 || StackTimerLow))
            {
                if (UseSwiftcast && ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds > 3000 && StackTimeAfterFireIV > 1500 && Core.Player.CurrentMana >= FireCost * 3)
                {
                    return false;
                }
                if (UseSwiftcast && (ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds < 3000 || MovementManager.IsMoving))
                {
                    await Coroutine.Wait(1000, () => MySpells.Role.Swiftcast.MustCast(null));
                }
                if (await MySpells.Despair.Cast(null, 1000))
                {
                    return await Coroutine.Wait(1000, () => Core.Player.CurrentMana == 0);
                }
            }
            return false;
        }

        private async Task<bool> Xenoglossy()
        {
            if (!RecentTriplecast && !Core.Me.HasAura(MySpells.Role.Swiftcast.Name) && BlackMageSettings.Xenoglossy && ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds >= 8000)
            {
                bool useManafont = ActionManager.HasSpell(MySpells.Manafont.ID) && ActionManager.ActionReady(ActionType.Spell, MySpells.Manafont.ID) && Core.Player.CurrentMana < FireCost;
                if (MovementManager.IsMoving || (ActionResourceManager.BlackMage.AstralStacks > 0 && ActionResourceManager.BlackMage.UmbralHearts == 0 && ((ActionResourceManager.BlackMage.PolyglotCount > 1 && ActionResourceManager.CostTypesStruct.timer < 20000) | ActionResourceManager.BlackMage.PolyglotStatus & useManafont) || UmbralIce && ActionResourceManager.BlackMage.PolyglotStatus && Core.Player.CurrentManaPercent < 80))
                {
                    return await MySpells.Xenoglossy.Cast(null, 1000);
                }
            }
            return false;
        }

        private async Task<bool> Scathe()
        {
            if (!BlackMageSettings.Scathe || !MovementManager.IsMoving || Core.Player.CurrentManaPercent <= 20 || !(ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds > 8000 || ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds == 0))
            {
                return false;
            }
            return await MySpells.Scathe.Cast(null, 1000);
        }

        private async Task<bool> Thunder()
        {
            if (ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds <= 7000 || RecentTriplecast)
            {
                return false;
            }
            Spell spell = ActionManager.HasSpell(MySpells.ThunderIII.ID) ? MySpells.ThunderIII : MySpells.Thunder;
            if (Core.Player.HasAura("Thundercloud"))
            {
                if (AstralFire && ActionResourceManager.BlackMage.UmbralHearts > 0 || Core.Me.HasAura(MySpells.Role.Swiftcast.Name))
                {
                    return false;
                }
                bool useThundercloud;
                if (Core.Player.CurrentManaPercent <= 0)
                {
                    useThundercloud = ActionManager.HasSpell(MySpells.Manafont.ID) && ActionManager.ActionReady(ActionType.Spell, MySpells.Manafont.ID);
                }
                else
                {
                    useThundercloud = !Helpers.HasAura(Core.Me.CurrentTarget, spell.Name, true, 3000) || Core.Me.GetAuraByName("Thundercloud").TimespanLeft.TotalMilliseconds < 5000 || MovementManager.IsMoving;
                }
                if (useThundercloud)
                {
                    return await spell.Cast(null, 1000);
                }
            }
            else if (UmbralIce && (!Helpers.HasAura(Core.Me.CurrentTarget, spell.Name, true, 8000) || (!ActionResourceManager.BlackMage.PolyglotStatus && ActionManager.HasSpell(MySpells.Xenoglossy.ID) && Core.Player.CurrentManaPercent < 80)) || AstralFire && !Helpers.HasAura(Core.Me.CurrentTarget, spell.Name, true, 3000) && Core.Player.CurrentMana >= FireCost + ThunderCost && ActionResourceManager.BlackMage.UmbralHearts == 0)
            {
                return await spell.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> ThunderPre()
        {
            return BlackMageSettings.OpenThunder && ActionManager.HasSpell(MySpells.ThunderIII.ID) && !Core.Player.InCombat && await MySpells.ThunderIII.Cast(null, 1000);
        }

        private async Task<bool> BlizzardMulti()
        {
            if (!ActionManager.HasSpell(MySpells.BlizzardIII.ID) && !AstralFire && !UmbralIce || !ActionManager.HasSpell(MySpells.Flare.ID))
            {
                return await MySpells.Blizzard.Cast(null, 1000);
            }
            return false;
        }



        private async Task<bool> Foul()
        {
            if (BlackMageSettings.Foul && (Helpers.EnemiesNearTarget(MySpells.Foul.ID, AoECount, 0f) || (UmbralIce && !ActionManager.HasSpell(MySpells.Xenoglossy.ID))) && ActionResourceManager.BlackMage.PolyglotStatus)
            {
                return await MySpells.Foul.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> BlizzardII()
        {
            if (Helpers.EnemiesNearPlayer(MySpells.BlizzardII.ID, AoECount, 5f) && (!AstralFire && !UmbralIce || !ActionManager.HasSpell(MySpells.Flare.ID)))
            {
                return await MySpells.BlizzardII.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> Freeze()
        {
            if (Helpers.EnemiesNearTarget(MySpells.Freeze.ID, AoECount, 0f))
            {
                if (Core.Player.ClassLevel >= 68)
                {
                    if (Core.Player.CurrentMana < FireCost && ActionResourceManager.BlackMage.AstralStacks > 0 || (ActionResourceManager.BlackMage.UmbralStacks == 0 && ActionResourceManager.BlackMage.UmbralHearts == 0))
                    {
                        return await MySpells.Freeze.Cast(null, 1000);
                    }
                }
                else if (Core.Player.ClassLevel >= 40)
                {
                    if (ActionResourceManager.BlackMage.UmbralStacks < 3)
                    {
                        return await MySpells.Freeze.Cast(null, 1000);
                    }
                }
                else if (ActionResourceManager.BlackMage.UmbralStacks < 2)
                {
                    return await MySpells.Freeze.Cast(null, 1000);
                }
            }
            return false;
        }

        private async Task<bool> FireII()
        {
            return Helpers.EnemiesNearTarget(MySpells.FireII.ID, AoECount, 0f) && AstralFire && await MySpells.FireII.Cast(null, 1000);
        }

        private bool Aoe()
        {
            return Helpers.EnemiesNearTarget(MySpells.Flare.ID, AoECount, 0f) && PririnixHotkeyManager.Hotkeys.RotationMode != Models.Hotkeys.Modes.单体;
        }

        private async Task<bool> Flare()
        {
            if (Helpers.EnemiesNearTarget(MySpells.Flare.ID, AoECount, 0f) && (ActionResourceManager.BlackMage.AstralStacks == 3 || (ActionResourceManager.BlackMage.UmbralStacks == 3 && ActionResourceManager.BlackMage.UmbralHearts > 0)))
            {
                if (BlackMageSettings.Manafont && ActionManager.HasSpell(MySpells.Flare.ID) && Core.Me.CurrentMana < FireCost)
                {
                    uint oldCurrentMana = Core.Me.CurrentMana;
                    if (await MySpells.Manafont.Cast(null, 0))
                    {
                        await Coroutine.Wait(3000, () => Core.Me.CurrentMana > oldCurrentMana);
                    }
                }
                if (BlackMageSettings.Swiftcast && Core.Me.CurrentMana > FireCost && !RecentTriplecast && await MySpells.Role.Swiftcast.Cast(null, 0))
                {
                    await Coroutine.Wait(3000, () => Core.Player.HasAura(MySpells.Role.Swiftcast.Name));
                }
                return await MySpells.Flare.Cast(null, 1000);
            }
            return false;
        }

        private async Task<bool> ThunderII()
        {
            if (!BlackMageSettings.Thunder || ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds < 6000)
            {
                return false;
            }
            if (Helpers.EnemiesNearTarget(MySpells.ThunderII.ID, AoECount, 0f))
            {
                Spell spell = ActionManager.HasSpell(MySpells.ThunderIV.ID) ? MySpells.ThunderIV : MySpells.ThunderII;
                if (Core.Player.HasAura("Thundercloud") && !RecentTriplecast && !Core.Me.HasAura(MySpells.Role.Swiftcast.Name))
                {
                    return await spell.Cast(null, 1000);
                }
                if (UmbralIce && !Helpers.HasAura(Core.Me.CurrentTarget, spell.Name, true, 4000))
                {
                    return await spell.Cast(null, 1000);
                }
            }
            return false;
        }

        private async Task<bool> Transpose()
        {
            if (ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds < 2000 && ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds > 0 && (MovementManager.IsMoving || !Core.Me.HasTarget))
            {
                bool oldStacks = ActionResourceManager.BlackMage.UmbralStacks > 0;
                if (await MySpells.Transpose.Cast(null, 0))
                {
                    return await Coroutine.Wait(3000, () => oldStacks ? AstralFire : UmbralIce);
                }
            }
            if(Core.Me.ClassLevel >= 72)
            {
                return false;
            }
            if (PririnixHotkeyManager.Hotkeys.RotationMode != Models.Hotkeys.Modes.单体 && Helpers.EnemiesNearTarget(MySpells.Transpose.ID, AoECount, 5f))
            {
                if (AstralFire && !ActionManager.ActionReady(ActionType.Spell, MySpells.Manafont.ID) && Core.Me.CurrentMana < FireCost && ActionManager.ActionReady(ActionType.Spell, MySpells.Flare.ID) && await MySpells.Transpose.Cast(null, 0))
                {
                    return await Coroutine.Wait(3000, () => UmbralIce);
                }
            }
            else if (AstralFire && Core.Player.CurrentMana < FireCost * 2 && (!ActionManager.HasSpell(MySpells.BlizzardIII.ID) || Core.Player.CurrentMana < BlizzardIIICost) && await MySpells.Transpose.Cast(null, 0))
            {
                return await Coroutine.Wait(3000, () => UmbralIce);
            }
            return false;
        }

        private async Task<bool> Manafont()
        {
            if (BlackMageSettings.Manafont && AstralFire && Core.Me.CurrentMana < FireCost)
            {
                uint oldCurrentMana = Core.Me.CurrentMana;
                if (await MySpells.Manafont.Cast(null, 1000))
                {
                    return await Coroutine.Wait(3000, () => Core.Me.CurrentMana > oldCurrentMana);
                }
            }
            return false;
        }

        private async Task<bool> LeyLines()
        {
            return BlackMageSettings.LeyLines && await MySpells.LeyLines.Cast(null, 1000);
        }

        private async Task<bool> Sharpcast()
        {
            if (BlackMageSettings.Sharpcast && !Core.Player.HasAura("Firestarter") && AstralFire && ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds >= 9000 && ActionResourceManager.BlackMage.UmbralHearts > 0)
            {
                return await MySpells.Sharpcast.Cast(null, 0);
            }
            if (BlackMageSettings.Cycle == Models.Jobs.BlackMageCycleMod.短 && ActionManager.LastSpell.Name == MySpells.BlizzardIII.Name)
            {
                return await MySpells.Sharpcast.Cast(null, 0);
            }
            return false;
        }

        private async Task<bool> SharpcastPre()
        {
            return await MySpells.Sharpcast.Cast(null, 0);
        }

        private async Task<bool> Enochian()
        {
            if (BlackMageSettings.Enochian && !ActionResourceManager.BlackMage.Enochian && await MySpells.Enochian.Cast(null, 0))
            {
                await Coroutine.Wait(3000, () => ActionResourceManager.BlackMage.Enochian);
            }
            return false;
        }

        private async Task<bool> Triplecast()
        {
            if (Helpers.EnemiesNearTarget(MySpells.Triplecast.ID, AoECount, 5f))
            {
                if (BlackMageSettings.Triplecast && ActionResourceManager.BlackMage.AstralStacks == 3 && Core.Player.CurrentMana > FireCost && !Core.Me.HasAura(MySpells.Role.Swiftcast.Name) && await MySpells.Triplecast.Cast(null, 0))
                {
                    return true;
                }
            }
            else if (BlackMageSettings.Triplecast && ActionResourceManager.BlackMage.AstralStacks == 3 && UseTriplecast && ActionManager.LastSpell.Name == MySpells.FireIII.Name && (Core.Player.CurrentManaPercent > 90 || ActionResourceManager.BlackMage.UmbralHearts == 3) && await MySpells.Triplecast.Cast(null, 0))
            {
                await Coroutine.Wait(3000, () => Core.Player.HasAura(MySpells.Triplecast.Name));
            }
            return false;
        }

        private async Task<bool> HealPD()
        {
            return await Task.FromResult(false);
        }

        private async Task<bool> LucidDreaming()
        {
            return BlackMageSettings.LucidDreaming && Core.Player.CurrentManaPercent < BlackMageSettings.LucidDreamingPct && await MySpells.Role.LucidDreaming.Cast(null, 1000);
        }

        private async Task<bool> Swiftcast()
        {
            if (BlackMageSettings.Swiftcast && AstralFire && !ActionManager.ActionReady(ActionType.Spell, MySpells.Triplecast.ID) && (ActionResourceManager.BlackMage.StackTimer.TotalSeconds > 9 || Core.Player.CurrentMana < FireCost * 2) && !RecentTriplecast && await MySpells.Role.Swiftcast.Cast(null, 0))
            {
                await Coroutine.Wait(3000, () => Core.Player.HasAura(MySpells.Role.Swiftcast.Name));
            }
            return false;
        }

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

        private static double ManaReduction
        {
            get
            {
                if (ActionResourceManager.BlackMage.AstralStacks != 3 || Core.Player.ClassLevel < 72)
                {
                    if (ActionResourceManager.BlackMage.AstralStacks > 1)
                    {
                        return 0.25;
                    }
                    if (ActionResourceManager.BlackMage.AstralStacks > 0)
                    {
                        return 0.5;
                    }
                    return 1;
                }
                return 0;
            }
        }

        private static string VenomDebuff
        {
            get
            {
                if(Core.Player.ClassLevel >= 64)
                {
                    return "Caustic Bite";
                }
                return "Venomous Bite";
            }
        }

        private static double BlizzardIIICost => DataManager.GetSpellData("Blizzard III").Cost * ManaReduction;

        private static double FireCost => DataManager.GetSpellData("Fire").Cost;

        private static double ThunderCost => DataManager.GetSpellData("Thunder").Cost;
        
        private static bool RecentTranspose => Spell.RecentSpell.Keys.Any((string rs) => rs.Contains("Transpose"));

        private static bool RecentSwiftcast => Spell.RecentSpell.Keys.Any((string rs) => rs.Contains("Swiftcast"));

        private static bool RecentConvert =>Spell.RecentSpell.Keys.Any((string rs) => rs.Contains("Convert"));

        private static bool RecentTriplecast => Core.Player.HasAura(1211) || Zero.LastSpell.ID == MySpells.Triplecast.ID;

        private static bool AstralFire => ActionResourceManager.BlackMage.AstralStacks > 0;

        private static bool UmbralIce => ActionResourceManager.BlackMage.UmbralStacks > 0;

        private bool UseTriplecast
        {
            get
            {
                return !Core.Me.HasAura(MySpells.Role.Swiftcast.Name) && ActionResourceManager.BlackMage.Enochian;
            }
        }

        private static bool StackTimerLow
        {
            get
            {
                return ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds < 6000;
            }
        }

        private static double StackTimeAfterFireIV => ActionResourceManager.BlackMage.StackTimer.TotalMilliseconds - DataManager.GetSpellData(MySpells.FireIV.ID).AdjustedCastTime.TotalMilliseconds;

        private bool UseSwiftcast
        {
            get
            {
                return BlackMageSettings.Swiftcast && !RecentTriplecast && ActionManager.HasSpell(MySpells.Role.Swiftcast.ID) && ActionManager.ActionReady(ActionType.Spell, MySpells.Role.Swiftcast.ID);
            }
        }

        public BlackMage()
        {
        }

        private static BlackMageSpells MySpells { get; } = new BlackMageSpells();

        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [DebuggerNonUserCode]
        private void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
