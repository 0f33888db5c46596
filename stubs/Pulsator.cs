/* Stand-in for the bot host's ff14bot.Behavior.Pulsator: the stand-in has no caches to refresh, so it only counts pulses. */
namespace ff14bot.Behavior
{
    public enum PulseFlags { All }

    public static class Pulsator
    {
        public static int Pulses { get; set; }

        public static void Pulse() => Pulses++;

        public static void Pulse(PulseFlags flags) => Pulses++;
    }
}
