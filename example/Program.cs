/*
 * The start: a console program that does the host's part for the job named on its command line.
 * It sets the stand-in's world, creates the routine as the host does, calls Initialize, runs its
 * behaviours tick by tick, a quarter second apart, and prints the actions used in each tick.
 */
using System;
using System.Linq;
using System.Threading;
using Clio.Utilities;
using ff14bot.Enums;

namespace MelmeVan.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !World.Jobs.TryGetValue(args[0], out ClassJobType job))
            {
                Console.Error.WriteLine("usage: MelmeVan.Example <job>; jobs: " + string.Join(", ", World.Jobs.Keys));
                return 1;
            }

            World.Set(job);
            var routine = new Zero();
            routine.Initialize();
            for (int tick = 1; tick <= 40; tick++)
            {
                bool inCombat = ff14bot.Core.Player.InCombat;
                var used = World.Tick(routine);
                Thread.Sleep(250);
                Console.WriteLine($"tick {tick,2} {(inCombat ? "combat" : "rest  ")}: " +
                    (used.Count == 0 ? "-" : string.Join(", ", used.Select(u => u.Spell.Name + (u.Target != null ? " > " + u.Target.Name : u.Location is Vector3 l ? $" @ ({l.X}, {l.Y}, {l.Z})" : "")))));
            }
            routine.ShutDown();
            return 0;
        }
    }
}
