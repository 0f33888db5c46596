/* Stand-in for the bot host's ff14bot.Core: holds the player the host's part sets. */
using ff14bot.Objects;

namespace ff14bot
{
    public static class Core
    {
        public static LocalPlayer Player { get; set; }
        public static LocalPlayer Me => Player;
    }
}
