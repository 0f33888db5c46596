/*
 * Party lists for the rotations beyond those in Helpers.
 */
using System.Collections.Generic;
using System.Linq;
using ff14bot.Managers;
using ff14bot.Objects;
using MelmeVan.Rotations;

namespace MelmeVan
{
    public static class PririnixManagers
    {
        /// <summary>
        /// Living party members (the player too) within the range of Play (17055), 30 yalms when
        /// its spell data is unknown.
        /// </summary>
        public static IEnumerable<BattleCharacter> AstrologianCard => Helpers.Party.Where(m => m.IsAlive && m.Distance() <= (DataManager.GetSpellData(17055)?.Range ?? 30));
    }
}
