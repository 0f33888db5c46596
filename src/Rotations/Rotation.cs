/*
 * The base of every job's rotation: one behaviour tree for each phase the host asks for.
 */
using TreeSharp;

namespace MelmeVan.Rotations
{
    public abstract class Rotation
    {
        public abstract Composite Combat();

        public abstract Composite CombatBuff();

        public abstract Composite Heal();

        public abstract Composite PreCombatBuff();

        public abstract Composite Pull();
    }
}
