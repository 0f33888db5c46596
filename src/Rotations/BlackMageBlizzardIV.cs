/*
 * The part of the black mage rotation that the Combat tree names but the rest of the class lacks:
 * Blizzard IV, cast in Umbral Ice under Enochian until the three Umbral Hearts are full.
 */
using System.Threading.Tasks;
using ff14bot.Managers;

namespace MelmeVan.Rotations
{
    public sealed partial class BlackMage
    {
        private async Task<bool> BlizzardIV()
        {
            return ActionResourceManager.BlackMage.Enochian && UmbralIce && ActionResourceManager.BlackMage.UmbralHearts < 3 && await MySpells.BlizzardIV.Cast(null, 1000);
        }
    }
}
