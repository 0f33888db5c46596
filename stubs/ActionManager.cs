/* Stand-in for the bot host's ff14bot.Managers.ActionManager: checks and uses learned actions, recording each use and starting its recast. */
using System;
using System.Collections.Generic;
using Clio.Utilities;
using ff14bot.Enums;
using ff14bot.Objects;

namespace ff14bot.Managers
{
    public static class ActionManager
    {
        public static HashSet<uint> LearnedSpells { get; set; } = new HashSet<uint>();
        public static SpellData LastSpell { get; set; } = new SpellData { Name = "" };
        public static float ComboTimeLeft { get; set; }
        public static List<UsedAction> UsedActions { get; set; } = new List<UsedAction>();

        public static bool HasSpell(uint id) => LearnedSpells.Contains(id);

        public static bool ActionReady(ActionType type, uint id) => HasSpell(id) && DataManager.GetSpellData(id)?.Cooldown == TimeSpan.Zero;

        public static bool CanCast(uint id, GameObject target)
        {
            var spell = DataManager.GetSpellData(id);
            return spell != null && CanCast(spell, target);
        }

        public static bool CanCast(SpellData spell, GameObject target)
        {
            if (!HasSpell(spell.Id) || spell.Cooldown != TimeSpan.Zero) return false;
            bool needsTarget = (spell.CanTargetHostile || spell.CanTargetFriendly) && !spell.GroundTarget;
            return !needsTarget || target != null && target.IsValid;
        }

        public static bool DoAction(uint id, GameObject target) => CanCast(id, target) && Use(DataManager.GetSpellData(id), target, null);

        /// <summary>
        /// The action type is ignored in this stub, so an Item id is looked up as a spell; the
        /// host's overload uses the type to pick the kind of action.
        /// </summary>
        public static bool DoAction(ActionType type, uint id, GameObject target) => DoAction(id, target);

        public static bool DoActionLocation(uint id, Vector3 location)
        {
            var spell = DataManager.GetSpellData(id);
            return spell != null && HasSpell(id) && spell.Cooldown == TimeSpan.Zero && Use(spell, null, location);
        }

        private static bool Use(SpellData spell, GameObject target, Vector3? location)
        {
            UsedActions.Add(new UsedAction { Spell = spell, Target = target, Location = location });
            LastSpell = spell;
            spell.ReadyAt = DateTime.UtcNow + spell.Recast;
            return true;
        }
    }

    public class UsedAction
    {
        public SpellData Spell { get; set; }
        public GameObject Target { get; set; }
        public Vector3? Location { get; set; }
    }
}
