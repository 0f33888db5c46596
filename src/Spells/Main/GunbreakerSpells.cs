/*
 * The Gunbreaker actions the rotation uses.
 */
namespace MelmeVan.Spells.Main
{
    /// <summary>
    /// Every Spell here takes the default GroundPosition.None, so each is used on a unit through
    /// ActionManager.DoAction.
    /// </summary>
    public class GunbreakerSpells
    {
        public RoleSpells Role { get; } = new RoleSpells();

        /// <summary>
        /// RecentSpell tells combo steps apart by Name and keeps each entry for three seconds after
        /// use: Keen Edge used at 0 s is still present on a read at 2 s and is dropped by a read at
        /// 3.5 s.
        /// </summary>
        public Spell KeenEdge { get; } = new Spell(16137, "Keen Edge");
        public Spell NoMercy { get; } = new Spell(16138, "No Mercy");
        public Spell BrutalShell { get; } = new Spell(16139, "Brutal Shell");
        public Spell Camouflage { get; } = new Spell(16140, "Camouflage");
        public Spell DemonSlice { get; } = new Spell(16141, "Demon Slice");
        public Spell RoyalGuard { get; } = new Spell(16142, "Royal Guard");
        /// <summary>
        /// Cast with a null target, this goes to the current target when the spell data marks it as
        /// able to target hostiles, otherwise to the player; a null current target is passed on to
        /// DoAction as it is.
        /// </summary>
        public Spell LightningShot { get; } = new Spell(16143, "Lightning Shot");
        public Spell DangerZone { get; } = new Spell(16144, "Danger Zone");
        public Spell SolidBarrel { get; } = new Spell(16145, "Solid Barrel");
        public Spell GnashingFang { get; } = new Spell(16146, "Gnashing Fang");
        public Spell SavageClaw { get; } = new Spell(16147, "Savage Claw");
        public Spell Nebula { get; } = new Spell(16148, "Nebula");
        public Spell DemonSlaughter { get; } = new Spell(16149, "Demon Slaughter");
        public Spell WickedTalon { get; } = new Spell(16150, "Wicked Talon");
        public Spell Aurora { get; } = new Spell(16151, "Aurora");
        /// <summary>
        /// Spell.Cast returns true once DoAction succeeds, after waiting at most ms milliseconds
        /// (1000 by default) for ActionManager.LastSpell to match this ID; it still returns true
        /// when that wait times out.
        /// </summary>
        public Spell Superbolide { get; } = new Spell(16152, "Superbolide");
        public Spell SonicBreak { get; } = new Spell(16153, "Sonic Break");
        public Spell RoughDivide { get; } = new Spell(16154, "Rough Divide");
        public Spell JugularRip { get; } = new Spell(16156, "Jugular Rip");
        public Spell AbdomenTear { get; } = new Spell(16157, "Abdomen Tear");
        public Spell EyeGouge { get; } = new Spell(16158, "Eye Gouge");
        public Spell BowShock { get; } = new Spell(16159, "Bow Shock");
        public Spell HeartofLight { get; } = new Spell(16160, "Heart of Light");
        public Spell HeartofStone { get; } = new Spell(16161, "Heart of Stone");
        public Spell BurstStrike { get; } = new Spell(16162, "Burst Strike");
        public Spell FatedCircle { get; } = new Spell(16163, "Fated Circle");
        public Spell Bloodfest { get; } = new Spell(16164, "Bloodfest");
        public Spell BlastingZone { get; } = new Spell(16165, "Blasting Zone");
    }
}
