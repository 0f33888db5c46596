/*
 * The Astrologian actions the rotation uses. Earthly Star appears three times, one per place the
 * star is set down: at the player, at the target, and between the player and the target.
 */
namespace MelmeVan.Spells.Main
{
    public class AstrologianSpells
    {
        public RoleSpells Role { get; } = new RoleSpells();

        public Spell Malefic { get; } = new Spell(3596, "Malefic");
        public Spell MaleficII { get; } = new Spell(3598, "Malefic II");
        public Spell MaleficIII { get; } = new Spell(7442, "Malefic III");
        public Spell MaleficIV { get; } = new Spell(16555, "Malefic IV");
        public Spell Combust { get; } = new Spell(3599, "Combust");
        public Spell CombustII { get; } = new Spell(3608, "Combust II");
        public Spell CombustIII { get; } = new Spell(16554, "Combust III");
        public Spell Gravity { get; } = new Spell(3615, "Gravity");
        public Spell Benefic { get; } = new Spell(3594, "Benefic");
        public Spell BeneficII { get; } = new Spell(3610, "Benefic II");
        public Spell AspectedBenefic { get; } = new Spell(3595, "Aspected Benefic");
        public Spell Helios { get; } = new Spell(3600, "Helios");
        public Spell AspectedHelios { get; } = new Spell(3601, "Aspected Helios");
        public Spell Ascend { get; } = new Spell(3603, "Ascend");
        public Spell DiurnalSect { get; } = new Spell(3604, "Diurnal Sect");
        public Spell NocturnalSect { get; } = new Spell(3605, "Nocturnal Sect");
        public Spell Lightspeed { get; } = new Spell(3606, "Lightspeed");
        public Spell Synastry { get; } = new Spell(3612, "Synastry");
        public Spell EssentialDignity { get; } = new Spell(3614, "Essential Dignity");
        public Spell Draw { get; } = new Spell(3590, "Draw");
        public Spell Redraw { get; } = new Spell(3593, "Redraw");
        public Spell Play { get; } = new Spell(17055, "Play");
        public Spell MinorArcana { get; } = new Spell(7443, "Minor Arcana");
        public Spell SleeveDraw { get; } = new Spell(7448, "Sleeve Draw");
        public Spell Undraw { get; } = new Spell(9629, "Undraw");
        public Spell EarthlyStar { get; } = new Spell(7439, "Earthly Star", GroundPosition.Player);
        public Spell EarthlyStarTarget { get; } = new Spell(7439, "Earthly Star", GroundPosition.Target);
        public Spell EarthlyStarBetweenPlayerAndTarget { get; } = new Spell(7439, "Earthly Star", GroundPosition.BetweenPlayerAndTarget);
        public Spell StellarDetonation { get; } = new Spell(8324, "Stellar Detonation");
        public Spell Divination { get; } = new Spell(16552, "Divination");
        public Spell CelestialOpposition { get; } = new Spell(16553, "Celestial Opposition");
        public Spell CelestialIntersection { get; } = new Spell(16556, "Celestial Intersection");
        public Spell Horoscope { get; } = new Spell(16557, "Horoscope");
        public Spell HoroscopeActive { get; } = new Spell(16558, "Horoscope");
        public Spell NeutralSect { get; } = new Spell(16559, "Neutral Sect");
    }
}
