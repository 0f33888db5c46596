/* Stand-in for the bot host's ff14bot.Managers.SpellData: a spell's data, with its recast timed on the real clock. */
using System;
using ff14bot.Enums;

namespace ff14bot.Managers
{
    public class SpellData
    {
        private string _localizedName;
        private TimeSpan? _adjustedCastTime;

        public uint Id { get; set; }
        public string Name { get; set; }
        public string LocalizedName { get => _localizedName ?? Name; set => _localizedName = value; }
        public ClassJobType Job { get; set; }
        public bool IsPvP { get; set; }
        public int LevelAcquired { get; set; }
        public float Range { get; set; }
        public float Radius { get; set; }
        public bool GroundTarget { get; set; }
        public bool CanTargetHostile { get; set; }
        public bool CanTargetSelf { get; set; }
        public bool CanTargetFriendly { get; set; }
        public TimeSpan BaseCastTime { get; set; }
        public TimeSpan AdjustedCastTime { get => _adjustedCastTime ?? BaseCastTime; set => _adjustedCastTime = value; }
        public TimeSpan Recast { get; set; }
        public uint Cost { get; set; }

        internal DateTime ReadyAt { get; set; }

        public TimeSpan Cooldown
        {
            get
            {
                var left = ReadyAt - DateTime.UtcNow;
                return left > TimeSpan.Zero ? left : TimeSpan.Zero;
            }
        }

        public int Charges => Cooldown == TimeSpan.Zero ? 1 : 0;
    }
}
