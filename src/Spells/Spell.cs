/*
 * One game action as the rotations use it: its id and English name (which is also the name of the
 * aura it leaves, where it leaves one), a cast through the host's ActionManager, the time left on
 * its recast, and the record of the spells used lately. A ground action is placed at the player,
 * at the target or between the two, as its GroundPosition says.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using Clio.Utilities;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;

namespace MelmeVan.Spells
{
    /// <summary>
    /// Where a ground action is placed; None for an action used on a unit.
    /// </summary>
    public enum GroundPosition
    {
        None,
        Player,
        Target,
        BetweenPlayerAndTarget
    }

    public class Spell
    {
        private static readonly TimeSpan RecentTime = TimeSpan.FromSeconds(3);
        private static readonly Dictionary<string, DateTime> Recent = new Dictionary<string, DateTime>();

        public Spell(uint id, string name, GroundPosition position = GroundPosition.None)
        {
            ID = id;
            Name = name;
            Position = position;
        }

        public uint ID { get; }

        public string Name { get; }

        public GroundPosition Position { get; }

        /// <summary>
        /// Names of the spells used in the last few seconds, each with the time it was used;
        /// older entries are dropped on each read.
        /// </summary>
        public static Dictionary<string, DateTime> RecentSpell
        {
            get
            {
                foreach (string name in Recent.Where(r => DateTime.Now - r.Value > RecentTime).Select(r => r.Key).ToList()) Recent.Remove(name);
                return Recent;
            }
        }

        /// <summary>
        /// Uses the action, then waits up to ms milliseconds (none for 0) until the host reports it
        /// as the last action. A null target means the action's usual one: the current target for
        /// an action on enemies, else the player. True only when the action was used.
        /// </summary>
        public async Task<bool> Cast(GameObject target = null, int ms = 1000)
        {
            if (!MustCast(target)) return false;
            if (ms > 0) await Coroutine.Wait(ms, () => ActionManager.LastSpell.Id == ID);
            return true;
        }

        /// <summary>
        /// Uses the action without waiting and records it in RecentSpell and Zero.LastSpell.
        /// </summary>
        public bool MustCast(GameObject target)
        {
            bool used;
            if (Position == GroundPosition.None)
            {
                if (target == null) target = DataManager.GetSpellData(ID)?.CanTargetHostile == true ? Core.Player.CurrentTarget : Core.Player;
                used = ActionManager.DoAction(ID, target);
            }
            else
            {
                target = target ?? Core.Player.CurrentTarget;
                if (Position != GroundPosition.Player && target == null) return false;
                Vector3 me = Core.Player.Location;
                Vector3 at = Position == GroundPosition.Player ? me :
                             Position == GroundPosition.Target ? target.Location :
                             new Vector3((me.X + target.Location.X) / 2, (me.Y + target.Location.Y) / 2, (me.Z + target.Location.Z) / 2);
                used = ActionManager.DoActionLocation(ID, at);
            }
            if (!used) return false;
            Recent[Name] = DateTime.Now;
            Zero.LastSpell = this;
            return true;
        }

        /// <summary>
        /// Milliseconds until the action is ready again (0 when ready).
        /// </summary>
        public double Cooldown() => DataManager.GetSpellData(ID).Cooldown.TotalMilliseconds;
    }
}
