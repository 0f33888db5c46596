/*
 * Shortcuts to the game's local player and that player's current target.
 */
using ff14bot;
using ff14bot.Enums;
using ff14bot.Objects;

namespace MelmeVan.Utilities
{
    internal static class Constants
    {
        internal static LocalPlayer Me => Core.Player;
        internal static GameObject Target => Core.Player.CurrentTarget;
    }
}
