/*
 * The Blue Mage actions the rotation uses. Feather Rain and Eruption are set down at the target.
 */
namespace MelmeVan.Spells.Main
{
    /// <summary>
    /// Only the two ground actions below take Spell.MustCast's location path; every other spell
    /// here is used on a unit, and the spell data picks its target when none is given.
    /// </summary>
    public class BlueMageSpells
    {
        /// <summary>
        /// This is a separate RoleSpells from the other jobs' lists, but its spells share
        /// RecentSpell entries with theirs, since the key is the name.
        /// </summary>
        public RoleSpells Role { get; } = new RoleSpells();

        public Spell Snort { get; } = new Spell(11383, "Snort");
        /// <summary>
        /// RecentSpell is keyed by the Name string, so code that checks whether this spell was used
        /// lately must look up "4-tonze Weight", not the property name.
        /// </summary>
        public Spell TonzeWeight { get; } = new Spell(11384, "4-tonze Weight");
        public Spell WaterCannon { get; } = new Spell(11385, "Water Cannon");
        public Spell SongofTorment { get; } = new Spell(11386, "Song of Torment");
        public Spell HighVoltage { get; } = new Spell(11387, "High Voltage");
        public Spell BadBreath { get; } = new Spell(11388, "Bad Breath");
        public Spell FlyingFrenzy { get; } = new Spell(11389, "Flying Frenzy");
        public Spell AquaBreath { get; } = new Spell(11390, "Aqua Breath");
        public Spell Plaincracker { get; } = new Spell(11391, "Plaincracker");
        public Spell AcornBomb { get; } = new Spell(11392, "Acorn Bomb");
        public Spell Bristle { get; } = new Spell(11393, "Bristle");
        public Spell MindBlast { get; } = new Spell(11394, "Mind Blast");
        public Spell BloodDrain { get; } = new Spell(11395, "Blood Drain");
        /// <summary>
        /// The same holds here: the key is "1000 Needles", not Needles.
        /// </summary>
        public Spell Needles { get; } = new Spell(11397, "1000 Needles");
        public Spell DrillCannons { get; } = new Spell(11398, "Drill Cannons");
        public Spell TheLook { get; } = new Spell(11399, "The Look");
        public Spell SharpenedKnife { get; } = new Spell(11400, "Sharpened Knife");
        public Spell FlameThrower { get; } = new Spell(11402, "Flame Thrower");
        public Spell Glower { get; } = new Spell(11404, "Glower");
        public Spell WhiteWind { get; } = new Spell(11406, "White Wind");
        public Spell ToadOil { get; } = new Spell(11410, "Toad Oil");
        public Spell Offguard { get; } = new Spell(11411, "Off-guard");
        public Spell Level5Petrify { get; } = new Spell(11414, "Level 5 Petrify");
        public Spell IceSpikes { get; } = new Spell(11418, "Ice Spikes");
        public Spell TheRamsVoice { get; } = new Spell(11419, "The Ram's Voice");
        public Spell TheDragonsVoice { get; } = new Spell(11420, "The Dragon's Voice");
        public Spell PeculiarLight { get; } = new Spell(11421, "Peculiar Light");
        public Spell FireAngon { get; } = new Spell(11425, "Fire Angon");
        /// <summary>
        /// The action is placed at a unit's Location through DoActionLocation: the target passed
        /// in, or else the current target; with neither, MustCast returns false and nothing is used
        /// or recorded.
        /// </summary>
        public Spell FeatherRain { get; } = new Spell(11426, "Feather Rain", GroundPosition.Target);
        /// <summary>
        /// The spell data's CanTargetHostile is not read on this path, so a null target never falls
        /// back to the player as it does for unit actions.
        /// </summary>
        public Spell Eruption { get; } = new Spell(11427, "Eruption", GroundPosition.Target);
        public Spell MountainBuster { get; } = new Spell(11428, "Mountain Buster");
        public Spell ShockStrike { get; } = new Spell(11429, "Shock Strike");
        public Spell GlassDance { get; } = new Spell(11430, "Glass Dance");
    }
}
