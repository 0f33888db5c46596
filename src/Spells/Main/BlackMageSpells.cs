/*
 * The Black Mage actions the rotation uses.
 */
namespace MelmeVan.Spells.Main
{
    /// <summary>
    /// Each instance builds its own Spell objects, so two instances hold equal but distinct spells;
    /// Zero.LastSpell keeps the exact instance that was cast, so compare spells by ID.
    /// </summary>
    public class BlackMageSpells
    {
        /// <summary>
        /// This is a fresh RoleSpells for this list, so a role action such as Swiftcast exists once
        /// per job list; all those copies share one RecentSpell entry, because it is keyed by Name.
        /// </summary>
        public RoleSpells Role { get; } = new RoleSpells();

        /// <summary>
        /// None of these passes a GroundPosition, so each is used on a unit: with a null target,
        /// Spell.MustCast picks the current target when the spell data says it can target hostiles,
        /// otherwise the player.
        /// </summary>
        public Spell Fire { get; } = new Spell(141, "Fire");
        public Spell Blizzard { get; } = new Spell(142, "Blizzard");
        public Spell Thunder { get; } = new Spell(144, "Thunder");
        public Spell BlizzardII { get; } = new Spell(146, "Blizzard II");
        public Spell FireII { get; } = new Spell(147, "Fire II");
        public Spell Transpose { get; } = new Spell(149, "Transpose");
        public Spell FireIII { get; } = new Spell(152, "Fire III");
        public Spell ThunderIII { get; } = new Spell(153, "Thunder III");
        public Spell BlizzardIII { get; } = new Spell(154, "Blizzard III");
        public Spell Scathe { get; } = new Spell(156, "Scathe");
        public Spell Manafont { get; } = new Spell(158, "Manafont");
        public Spell Freeze { get; } = new Spell(159, "Freeze");
        public Spell Flare { get; } = new Spell(162, "Flare");
        public Spell LeyLines { get; } = new Spell(3573, "Ley Lines");
        public Spell Sharpcast { get; } = new Spell(3574, "Sharpcast");
        public Spell Enochian { get; } = new Spell(3575, "Enochian");
        public Spell BlizzardIV { get; } = new Spell(3576, "Blizzard IV");
        public Spell FireIV { get; } = new Spell(3577, "Fire IV");
        public Spell ThunderIV { get; } = new Spell(7420, "Thunder IV");
        public Spell Triplecast { get; } = new Spell(7421, "Triplecast");
        public Spell Foul { get; } = new Spell(7422, "Foul");
        public Spell ThunderII { get; } = new Spell(7447, "Thunder II");
        public Spell Despair { get; } = new Spell(16505, "Despair");
        public Spell UmbralSoul { get; } = new Spell(16506, "Umbral Soul");
        public Spell Xenoglossy { get; } = new Spell(16507, "Xenoglossy");
    }
}
