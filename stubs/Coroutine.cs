/* Stand-in for the bot host's Buddy.Coroutines.Coroutine: waits on the real clock for a condition. */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Buddy.Coroutines
{
    public static class Coroutine
    {
        public static async Task<bool> Wait(int ms, Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds >= ms) return false;
                await Task.Delay(5);
            }
            return true;
        }
    }
}
