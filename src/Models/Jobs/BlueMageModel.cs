/*
 * Holds the Blue Mage routine's options: a switch per learned spell and two mana thresholds.
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// Adds one switch per Blue Mage spell and two mana thresholds to the inherited caster
    /// settings. Like the other job models, it is marked by IRoutineSettings and kept in its own
    /// JSON file.
    /// </summary>
    public class BlueMageModel : CasterSettings, IRoutineSettings
    {
        /// <summary>
        /// This is the sole instance, built by this initializer because the constructor is private.
        /// Replacing it through the public setter needs an instance built inside the class.
        /// </summary>
        public static BlueMageModel Instance { get; set; } = new BlueMageModel();

        /// <summary>
        /// Saves to BlueMageModel.json in a MelmeVan folder under the character settings folder.
        /// The path is read once, here. The example's fresh temporary folder therefore gives a file
        /// with no saved values only if World.Set runs before this instance is first built.
        /// </summary>
        private BlueMageModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/BlueMageModel.json")
        {
        }

        /// <summary>
        /// These backing fields have no initializers, so they hold false or 0 until a value is set.
        /// The true and 70 defaults exist only in the properties' DefaultValue attributes.
        /// </summary>
        private bool waterCannon;
        private bool drillCannons;
        private bool sharpenedKnife;
        private bool offguard;
        private bool featherRain;
        private bool songofTorment;
        private bool peculiarLight;
        private bool snort;
        private bool badBreath;
        private bool aquaBreath;
        private bool theLook;
        private bool flameThrower;
        private bool level5Petrify;
        private bool mountainBuster;
        private bool mindBlast;
        private bool glower;
        private bool tonzeWeight;
        private bool highVoltage;
        private bool flyingFrenzy;
        private bool plaincracker;
        private bool acornBomb;
        private bool needles;
        private bool theRamsVoice;
        private bool theDragonsVoice;
        private bool fireAngon;
        private bool eruption;
        private bool shockStrike;
        private bool glassDance;
        private bool toadOil;
        private bool iceSpikes;
        private bool bristle;
        private bool bloodDrain;
        /// <summary>
        /// This is a percent of maximum mana. With the default 70 and the example's 10000 maximum
        /// mana, Blood Drain is cast once mana is under 7000.
        /// </summary>
        private int bloodDrainPct;
        private bool lucidDreaming;
        /// <summary>
        /// Measured the same way as bloodDrainPct and given the same default. Left at defaults,
        /// both thresholds are crossed at the same mana level.
        /// </summary>
        private int lucidDreamingPct;
        private bool swiftcast;

        /// <summary>
        /// Every property in this class uses this setter pattern. It returns early on an equal
        /// value, so writing the current value raises nothing; otherwise it stores the value and
        /// notifies, passing the property as a lambda.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool WaterCannon { get { return waterCannon; } set { if (waterCannon == value) { return; } waterCannon = value; NotifyPropertyChanged(() => WaterCannon); } }

        /// <summary>
        /// Each of the 34 bool switches in this class declares DefaultValue(true), so a file with
        /// no saved values starts with every one of them on. The two percentages start at 70.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool DrillCannons { get { return drillCannons; } set { if (drillCannons == value) { return; } drillCannons = value; NotifyPropertyChanged(() => DrillCannons); } }

        [Setting]
        [DefaultValue(true)]
        public bool SharpenedKnife { get { return sharpenedKnife; } set { if (sharpenedKnife == value) { return; } sharpenedKnife = value; NotifyPropertyChanged(() => SharpenedKnife); } }

        [Setting]
        [DefaultValue(true)]
        public bool Offguard { get { return offguard; } set { if (offguard == value) { return; } offguard = value; NotifyPropertyChanged(() => Offguard); } }

        [Setting]
        [DefaultValue(true)]
        public bool FeatherRain { get { return featherRain; } set { if (featherRain == value) { return; } featherRain = value; NotifyPropertyChanged(() => FeatherRain); } }

        [Setting]
        [DefaultValue(true)]
        public bool SongofTorment { get { return songofTorment; } set { if (songofTorment == value) { return; } songofTorment = value; NotifyPropertyChanged(() => SongofTorment); } }

        [Setting]
        [DefaultValue(true)]
        public bool PeculiarLight { get { return peculiarLight; } set { if (peculiarLight == value) { return; } peculiarLight = value; NotifyPropertyChanged(() => PeculiarLight); } }

        [Setting]
        [DefaultValue(true)]
        public bool Snort { get { return snort; } set { if (snort == value) { return; } snort = value; NotifyPropertyChanged(() => Snort); } }

        [Setting]
        [DefaultValue(true)]
        public bool BadBreath { get { return badBreath; } set { if (badBreath == value) { return; } badBreath = value; NotifyPropertyChanged(() => BadBreath); } }

        [Setting]
        [DefaultValue(true)]
        public bool AquaBreath { get { return aquaBreath; } set { if (aquaBreath == value) { return; } aquaBreath = value; NotifyPropertyChanged(() => AquaBreath); } }

        [Setting]
        [DefaultValue(true)]
        public bool TheLook { get { return theLook; } set { if (theLook == value) { return; } theLook = value; NotifyPropertyChanged(() => TheLook); } }

        [Setting]
        [DefaultValue(true)]
        public bool FlameThrower { get { return flameThrower; } set { if (flameThrower == value) { return; } flameThrower = value; NotifyPropertyChanged(() => FlameThrower); } }

        [Setting]
        [DefaultValue(true)]
        public bool Level5Petrify { get { return level5Petrify; } set { if (level5Petrify == value) { return; } level5Petrify = value; NotifyPropertyChanged(() => Level5Petrify); } }

        [Setting]
        [DefaultValue(true)]
        public bool MountainBuster { get { return mountainBuster; } set { if (mountainBuster == value) { return; } mountainBuster = value; NotifyPropertyChanged(() => MountainBuster); } }

        [Setting]
        [DefaultValue(true)]
        public bool MindBlast { get { return mindBlast; } set { if (mindBlast == value) { return; } mindBlast = value; NotifyPropertyChanged(() => MindBlast); } }

        [Setting]
        [DefaultValue(true)]
        public bool Glower { get { return glower; } set { if (glower == value) { return; } glower = value; NotifyPropertyChanged(() => Glower); } }

        [Setting]
        [DefaultValue(true)]
        public bool TonzeWeight { get { return tonzeWeight; } set { if (tonzeWeight == value) { return; } tonzeWeight = value; NotifyPropertyChanged(() => TonzeWeight); } }

        [Setting]
        [DefaultValue(true)]
        public bool HighVoltage { get { return highVoltage; } set { if (highVoltage == value) { return; } highVoltage = value; NotifyPropertyChanged(() => HighVoltage); } }

        [Setting]
        [DefaultValue(true)]
        public bool FlyingFrenzy { get { return flyingFrenzy; } set { if (flyingFrenzy == value) { return; } flyingFrenzy = value; NotifyPropertyChanged(() => FlyingFrenzy); } }

        [Setting]
        [DefaultValue(true)]
        public bool Plaincracker { get { return plaincracker; } set { if (plaincracker == value) { return; } plaincracker = value; NotifyPropertyChanged(() => Plaincracker); } }

        [Setting]
        [DefaultValue(true)]
        public bool AcornBomb { get { return acornBomb; } set { if (acornBomb == value) { return; } acornBomb = value; NotifyPropertyChanged(() => AcornBomb); } }

        [Setting]
        [DefaultValue(true)]
        public bool Needles { get { return needles; } set { if (needles == value) { return; } needles = value; NotifyPropertyChanged(() => Needles); } }

        [Setting]
        [DefaultValue(true)]
        public bool TheRamsVoice { get { return theRamsVoice; } set { if (theRamsVoice == value) { return; } theRamsVoice = value; NotifyPropertyChanged(() => TheRamsVoice); } }

        [Setting]
        [DefaultValue(true)]
        public bool TheDragonsVoice { get { return theDragonsVoice; } set { if (theDragonsVoice == value) { return; } theDragonsVoice = value; NotifyPropertyChanged(() => TheDragonsVoice); } }

        [Setting]
        [DefaultValue(true)]
        public bool FireAngon { get { return fireAngon; } set { if (fireAngon == value) { return; } fireAngon = value; NotifyPropertyChanged(() => FireAngon); } }

        [Setting]
        [DefaultValue(true)]
        public bool Eruption { get { return eruption; } set { if (eruption == value) { return; } eruption = value; NotifyPropertyChanged(() => Eruption); } }

        [Setting]
        [DefaultValue(true)]
        public bool ShockStrike { get { return shockStrike; } set { if (shockStrike == value) { return; } shockStrike = value; NotifyPropertyChanged(() => ShockStrike); } }

        [Setting]
        [DefaultValue(true)]
        public bool GlassDance { get { return glassDance; } set { if (glassDance == value) { return; } glassDance = value; NotifyPropertyChanged(() => GlassDance); } }

        [Setting]
        [DefaultValue(true)]
        public bool ToadOil { get { return toadOil; } set { if (toadOil == value) { return; } toadOil = value; NotifyPropertyChanged(() => ToadOil); } }

        [Setting]
        [DefaultValue(true)]
        public bool IceSpikes { get { return iceSpikes; } set { if (iceSpikes == value) { return; } iceSpikes = value; NotifyPropertyChanged(() => IceSpikes); } }

        [Setting]
        [DefaultValue(true)]
        public bool Bristle { get { return bristle; } set { if (bristle == value) { return; } bristle = value; NotifyPropertyChanged(() => Bristle); } }

        /// <summary>
        /// The switch and BloodDrainPct are stored separately. Turning Blood Drain off keeps its
        /// percent, and turning it on again reuses the stored threshold.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool BloodDrain { get { return bloodDrain; } set { if (bloodDrain == value) { return; } bloodDrain = value; NotifyPropertyChanged(() => BloodDrain); } }

        /// <summary>
        /// Mana percent below which Blood Drain is cast.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int BloodDrainPct { get { return bloodDrainPct; } set { if (bloodDrainPct == value) { return; } bloodDrainPct = value; NotifyPropertyChanged(() => BloodDrainPct); } }

        /// <summary>
        /// Paired with LucidDreamingPct the same way BloodDrain is paired with BloodDrainPct: the
        /// switch turns the spell on, and the percent says when to cast it.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool LucidDreaming { get { return lucidDreaming; } set { if (lucidDreaming == value) { return; } lucidDreaming = value; NotifyPropertyChanged(() => LucidDreaming); } }

        /// <summary>
        /// Mana percent below which Lucid Dreaming is cast.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int LucidDreamingPct { get { return lucidDreamingPct; } set { if (lucidDreamingPct == value) { return; } lucidDreamingPct = value; NotifyPropertyChanged(() => LucidDreamingPct); } }

        /// <summary>
        /// BlackMageModel has its own Swiftcast and LucidDreaming, each saved in its own file.
        /// Changing one job's setting leaves the other job's unchanged.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Swiftcast { get { return swiftcast; } set { if (swiftcast == value) { return; } swiftcast = value; NotifyPropertyChanged(() => Swiftcast); } }
    }
}
