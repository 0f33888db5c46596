/* Stand-in for the bot host's ff14bot.Managers.ActionResourceManager: the job gauges as plain settable state. */
using System;
using System.Collections.Generic;

namespace ff14bot.Managers
{
    /// <summary>
    /// Every gauge here is a settable property that keeps whatever value it is given, unlike the
    /// host, where the gauges follow the game.
    /// </summary>
    public static class ActionResourceManager
    {
        public static class Astrologian
        {
            public enum AstrologianCard { None, Balance, Bole, Arrow, Spear, Ewer, Spire, LandLord, LadyOfCrowns }

            public enum AstrologianSeal { None, SolarSeal, LunarSeal, CelestialSeal }

            public static AstrologianCard Arcana { get; set; }
            public static List<AstrologianSeal> DivinationSeals { get; set; } = new List<AstrologianSeal>();
        }

        public static class BlackMage
        {
            public static int AstralStacks { get; set; }
            public static int UmbralStacks { get; set; }
            public static int UmbralHearts { get; set; }
            public static TimeSpan StackTimer { get; set; }
            public static bool Enochian { get; set; }
            public static bool PolyglotStatus { get; set; }
            public static int PolyglotCount { get; set; }
        }

        public static class Gunbreaker
        {
            public static int Cartridge { get; set; }
            public static int SecondaryComboStage { get; set; }
        }

        public static class CostTypesStruct
        {
            public static int timer { get; set; }
        }
    }
}
