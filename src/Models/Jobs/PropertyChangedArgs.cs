/*
 * The change notices AstrologianModel raises: one PropertyChangedEventArgs per setting name.
 */
using System.ComponentModel;

namespace MelmeVan.Models.Jobs
{
    public static class PropertyChangedArgs
    {
        public static readonly PropertyChangedEventArgs StopDamage = new PropertyChangedEventArgs(nameof(StopDamage));
        public static readonly PropertyChangedEventArgs StopDamagePct = new PropertyChangedEventArgs(nameof(StopDamagePct));
        public static readonly PropertyChangedEventArgs StopDots = new PropertyChangedEventArgs(nameof(StopDots));
        public static readonly PropertyChangedEventArgs StopDotsPct = new PropertyChangedEventArgs(nameof(StopDotsPct));
        public static readonly PropertyChangedEventArgs EarthlyStar = new PropertyChangedEventArgs(nameof(EarthlyStar));
        public static readonly PropertyChangedEventArgs StellarDetonation = new PropertyChangedEventArgs(nameof(StellarDetonation));
        public static readonly PropertyChangedEventArgs StellarDetonationPct = new PropertyChangedEventArgs(nameof(StellarDetonationPct));
        public static readonly PropertyChangedEventArgs Divination = new PropertyChangedEventArgs(nameof(Divination));
        public static readonly PropertyChangedEventArgs Lightspeed = new PropertyChangedEventArgs(nameof(Lightspeed));
        public static readonly PropertyChangedEventArgs LightspeedCount = new PropertyChangedEventArgs(nameof(LightspeedCount));
        public static readonly PropertyChangedEventArgs LightspeedPct = new PropertyChangedEventArgs(nameof(LightspeedPct));
        public static readonly PropertyChangedEventArgs NeutralSect = new PropertyChangedEventArgs(nameof(NeutralSect));
        public static readonly PropertyChangedEventArgs NeutralSectCount = new PropertyChangedEventArgs(nameof(NeutralSectCount));
        public static readonly PropertyChangedEventArgs NeutralSectPct = new PropertyChangedEventArgs(nameof(NeutralSectPct));
        public static readonly PropertyChangedEventArgs Synastry = new PropertyChangedEventArgs(nameof(Synastry));
        public static readonly PropertyChangedEventArgs SynastryPct = new PropertyChangedEventArgs(nameof(SynastryPct));
        public static readonly PropertyChangedEventArgs InterruptDamage = new PropertyChangedEventArgs(nameof(InterruptDamage));
        public static readonly PropertyChangedEventArgs InterruptOverheal = new PropertyChangedEventArgs(nameof(InterruptOverheal));
        public static readonly PropertyChangedEventArgs AspBenefic = new PropertyChangedEventArgs(nameof(AspBenefic));
        public static readonly PropertyChangedEventArgs AspBeneficPct = new PropertyChangedEventArgs(nameof(AspBeneficPct));
        public static readonly PropertyChangedEventArgs Benefic = new PropertyChangedEventArgs(nameof(Benefic));
        public static readonly PropertyChangedEventArgs BeneficPct = new PropertyChangedEventArgs(nameof(BeneficPct));
        public static readonly PropertyChangedEventArgs BeneficII = new PropertyChangedEventArgs(nameof(BeneficII));
        public static readonly PropertyChangedEventArgs BeneficIIPct = new PropertyChangedEventArgs(nameof(BeneficIIPct));
        public static readonly PropertyChangedEventArgs EssDignity = new PropertyChangedEventArgs(nameof(EssDignity));
        public static readonly PropertyChangedEventArgs EssDignityPct = new PropertyChangedEventArgs(nameof(EssDignityPct));
        public static readonly PropertyChangedEventArgs CelestialIntersection = new PropertyChangedEventArgs(nameof(CelestialIntersection));
        public static readonly PropertyChangedEventArgs CelestialIntersectionPct = new PropertyChangedEventArgs(nameof(CelestialIntersectionPct));
        public static readonly PropertyChangedEventArgs Helios = new PropertyChangedEventArgs(nameof(Helios));
        public static readonly PropertyChangedEventArgs HeliosPct = new PropertyChangedEventArgs(nameof(HeliosPct));
        public static readonly PropertyChangedEventArgs AspHelios = new PropertyChangedEventArgs(nameof(AspHelios));
        public static readonly PropertyChangedEventArgs AspHeliosPct = new PropertyChangedEventArgs(nameof(AspHeliosPct));
        public static readonly PropertyChangedEventArgs CollectiveUnconscious = new PropertyChangedEventArgs(nameof(CollectiveUnconscious));
        public static readonly PropertyChangedEventArgs CollectiveUnconsciousPct = new PropertyChangedEventArgs(nameof(CollectiveUnconsciousPct));
        public static readonly PropertyChangedEventArgs Horoscope = new PropertyChangedEventArgs(nameof(Horoscope));
        public static readonly PropertyChangedEventArgs HoroscopePct = new PropertyChangedEventArgs(nameof(HoroscopePct));
        public static readonly PropertyChangedEventArgs HoroscopeActive = new PropertyChangedEventArgs(nameof(HoroscopeActive));
        public static readonly PropertyChangedEventArgs HoroscopeActivePct = new PropertyChangedEventArgs(nameof(HoroscopeActivePct));
        public static readonly PropertyChangedEventArgs CelestialOpposition = new PropertyChangedEventArgs(nameof(CelestialOpposition));
        public static readonly PropertyChangedEventArgs CelestialOppositionPct = new PropertyChangedEventArgs(nameof(CelestialOppositionPct));
        public static readonly PropertyChangedEventArgs Ascend = new PropertyChangedEventArgs(nameof(Ascend));
        public static readonly PropertyChangedEventArgs StopAspBenefic = new PropertyChangedEventArgs(nameof(StopAspBenefic));
        public static readonly PropertyChangedEventArgs StopAspBeneficPct = new PropertyChangedEventArgs(nameof(StopAspBeneficPct));
        public static readonly PropertyChangedEventArgs StopBenefic = new PropertyChangedEventArgs(nameof(StopBenefic));
        public static readonly PropertyChangedEventArgs StopBeneficPct = new PropertyChangedEventArgs(nameof(StopBeneficPct));
        public static readonly PropertyChangedEventArgs StopBeneficII = new PropertyChangedEventArgs(nameof(StopBeneficII));
        public static readonly PropertyChangedEventArgs StopBeneficIIPct = new PropertyChangedEventArgs(nameof(StopBeneficIIPct));
        public static readonly PropertyChangedEventArgs StopHelios = new PropertyChangedEventArgs(nameof(StopHelios));
        public static readonly PropertyChangedEventArgs StopHeliosPct = new PropertyChangedEventArgs(nameof(StopHeliosPct));
        public static readonly PropertyChangedEventArgs StopAspHelios = new PropertyChangedEventArgs(nameof(StopAspHelios));
        public static readonly PropertyChangedEventArgs StopAspHeliosPct = new PropertyChangedEventArgs(nameof(StopAspHeliosPct));
        public static readonly PropertyChangedEventArgs Draw = new PropertyChangedEventArgs(nameof(Draw));
        public static readonly PropertyChangedEventArgs Play = new PropertyChangedEventArgs(nameof(Play));
        public static readonly PropertyChangedEventArgs Redraw = new PropertyChangedEventArgs(nameof(Redraw));
        public static readonly PropertyChangedEventArgs MinorArcana = new PropertyChangedEventArgs(nameof(MinorArcana));
        public static readonly PropertyChangedEventArgs SleeveDraw = new PropertyChangedEventArgs(nameof(SleeveDraw));
        public static readonly PropertyChangedEventArgs Sect = new PropertyChangedEventArgs(nameof(Sect));
        public static readonly PropertyChangedEventArgs ChooseTeammates = new PropertyChangedEventArgs(nameof(ChooseTeammates));
        public static readonly PropertyChangedEventArgs CardOnly = new PropertyChangedEventArgs(nameof(CardOnly));
        public static readonly PropertyChangedEventArgs PartyHeal = new PropertyChangedEventArgs(nameof(PartyHeal));
        public static readonly PropertyChangedEventArgs PartyHealCount = new PropertyChangedEventArgs(nameof(PartyHealCount));
        public static readonly PropertyChangedEventArgs SpecialSkills = new PropertyChangedEventArgs(nameof(SpecialSkills));
        public static readonly PropertyChangedEventArgs SpecialSkillsCount = new PropertyChangedEventArgs(nameof(SpecialSkillsCount));
        public static readonly PropertyChangedEventArgs CardPreCombat = new PropertyChangedEventArgs(nameof(CardPreCombat));
        public static readonly PropertyChangedEventArgs CardOnlyDps = new PropertyChangedEventArgs(nameof(CardOnlyDps));
    }
}
