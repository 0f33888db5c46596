/* Stand-in for the bot host's ff14bot.AClasses.CombatRoutine: the base a routine derives from. */
using TreeSharp;

namespace ff14bot.AClasses
{
    public abstract class CombatRoutine
    {
        public abstract string Name { get; }
        public abstract float PullRange { get; }
        public virtual bool WantButton => false;
        public virtual Composite CombatBehavior => null;
        public virtual Composite CombatBuffBehavior => null;
        public virtual Composite HealBehavior => null;
        public virtual Composite PreCombatBuffBehavior => null;
        public virtual Composite PullBehavior => null;

        public virtual void Initialize()
        {
        }

        public virtual void ShutDown()
        {
        }

        public virtual void OnButtonPress()
        {
        }
    }
}
