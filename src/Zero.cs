/*
 * The combat routine the host loads. It hands the host the behaviour trees of the rotation for the
 * player's current job (trees that do nothing for a job without one), registers the mode hotkeys
 * while it runs, opens the settings window from the host's button, and summons the companion.
 */
using System.Threading.Tasks;
using ff14bot;
using ff14bot.AClasses;
using ff14bot.Enums;
using ff14bot.Managers;
using TreeSharp;
using MelmeVan.Managers.Utilities;
using MelmeVan.Models;
using MelmeVan.Rotations;
using MelmeVan.Spells;

namespace MelmeVan
{
    public class Zero : CombatRoutine
    {
        private ClassJobType _job;
        private Rotation _rotation;

        public static BasisSettingsModel Settings => BasisSettingsModel.Instance;

        /// <summary>
        /// The last spell the routine used; Spell.Cast sets it.
        /// </summary>
        public static Spell LastSpell { get; set; } = new Spell(0, "");

        public override string Name => "MelmeVan";

        public override float PullRange => 25f;

        public override void Initialize() => PririnixHotkeyManager.RegisterHotkeys();

        public override void ShutDown() => PririnixHotkeyManager.UnregisterHotkeys();

        public override bool WantButton => true;

        public override void OnButtonPress() => FormManager.OpenForms();

        public override Composite CombatBehavior => Rotation?.Combat() ?? new PrioritySelector();

        public override Composite CombatBuffBehavior => Rotation?.CombatBuff() ?? new PrioritySelector();

        public override Composite HealBehavior => Rotation?.Heal() ?? new PrioritySelector();

        public override Composite PreCombatBuffBehavior => Rotation?.PreCombatBuff() ?? new PrioritySelector();

        public override Composite PullBehavior => Rotation?.Pull() ?? new PrioritySelector();

        /// <summary>
        /// The rotation of the player's current job, made anew when the job changes.
        /// </summary>
        private Rotation Rotation
        {
            get
            {
                if (_rotation != null && _job == Core.Player.CurrentJob) return _rotation;
                _job = Core.Player.CurrentJob;
                switch (_job)
                {
                    case ClassJobType.Astrologian: _rotation = new Astrologian(); break;
                    case ClassJobType.BlackMage: _rotation = new BlackMage(); break;
                    case ClassJobType.BlueMage: _rotation = new BlueMage(); break;
                    case ClassJobType.Gunbreaker: _rotation = new Gunbreaker(); break;
                    default: _rotation = null; break;
                }
                return _rotation;
            }
        }

        public static Task<bool> SummonChocobo()
        {
            if (!AuxiliaryModel.Instance.SummonChocobo || ChocoboManager.Summoned) return Task.FromResult(false);
            return Task.FromResult(ChocoboManager.Summon());
        }

        public static Task<bool> ChocoboStance()
        {
            if (!ChocoboManager.Summoned || ChocoboManager.Stance == AuxiliaryModel.Instance.ChocoboStance) return Task.FromResult(false);
            return Task.FromResult(ChocoboManager.SetStance(AuxiliaryModel.Instance.ChocoboStance));
        }
    }
}
