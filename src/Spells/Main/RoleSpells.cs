/*
 * The role actions the rotations use, shared by every job's spell list as its Role group.
 */
namespace MelmeVan.Spells.Main
{
    public class RoleSpells
    {
        public Spell Rampart { get; } = new Spell(7531, "Rampart");
        public Spell Provoke { get; } = new Spell(7533, "Provoke");
        public Spell Shirk { get; } = new Spell(7537, "Shirk");
        public Spell ArmsLength { get; } = new Spell(7548, "Arm's Length");
        public Spell Swiftcast { get; } = new Spell(7561, "Swiftcast");
        public Spell LucidDreaming { get; } = new Spell(7562, "Lucid Dreaming");
        public Spell Esuna { get; } = new Spell(7568, "Esuna");
    }
}
