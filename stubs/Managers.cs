/* Stand-in for the bot host's party, object, movement, companion and inventory managers: plain settable state. */
using System.Collections.Generic;
using ff14bot.Enums;
using ff14bot.Objects;

namespace ff14bot.Managers
{
    public static class PartyManager
    {
        public static List<BattleCharacter> Members { get; set; } = new List<BattleCharacter>();
        public static int NumMembers => Members.Count;
        public static bool IsInParty => Members.Count > 0;
    }

    public static class GameObjectManager
    {
        public static List<GameObject> GameObjects { get; set; } = new List<GameObject>();
        public static List<BattleCharacter> Attackers { get; set; } = new List<BattleCharacter>();
    }

    public static class MovementManager
    {
        public static bool IsMoving { get; set; }
    }

    public static class ChocoboManager
    {
        public static bool CanSummon { get; set; }
        public static bool Summoned { get; set; }
        public static CompanionStance Stance { get; set; }

        public static bool Summon()
        {
            if (!CanSummon || Summoned) return false;
            Summoned = true;
            return true;
        }

        public static bool SetStance(CompanionStance stance)
        {
            if (!Summoned) return false;
            Stance = stance;
            return true;
        }
    }

    public static class InventoryManager
    {
        public static List<BagSlot> FilledSlots { get; set; } = new List<BagSlot>();
        public static List<uint> UsedItems { get; set; } = new List<uint>();
    }

    public class BagSlot
    {
        public uint RawItemId { get; set; }
        public int Count { get; set; }
        public string Name { get; set; }

        public bool CanUse() => Count > 0;

        public bool UseItem()
        {
            if (!CanUse()) return false;
            Count--;
            InventoryManager.UsedItems.Add(RawItemId);
            return true;
        }
    }
}
