/* Stand-in for the bot host's ff14bot.Managers.DataManager: looks spells up in the cache the host's part fills. */
using System;
using System.Collections.Generic;
using System.Linq;
using ff14bot.Enums;

namespace ff14bot.Managers
{
    public static class DataManager
    {
        public static Dictionary<uint, SpellData> SpellCache { get; set; } = new Dictionary<uint, SpellData>();

        public static Dictionary<uint, SpellData> SpellsWithJobsCache => SpellCache.Where(s => s.Value.Job != ClassJobType.Adventurer).ToDictionary(s => s.Key, s => s.Value);

        public static SpellData GetSpellData(uint id) => SpellCache.TryGetValue(id, out var spell) ? spell : null;

        public static SpellData GetSpellData(string name) => SpellCache.Values.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}
