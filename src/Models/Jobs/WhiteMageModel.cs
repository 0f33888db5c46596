/*
 * Holds the White Mage options as one shared object. Each ability gets a bool switch, and most
 * also get an int health-percentage threshold; two int party-count values sit near the end. Every
 * property has the same shape: a [Setting] and [DefaultValue] pair, a getter over a private
 * backing field, and a setter that returns early on an unchanged value and otherwise stores it and
 * calls NotifyPropertyChanged with the property's own name. The private constructor gives the base
 * class a JSON file path. The static Instance, built once when the type initializes, is the only
 * object created here, so every caller reads and writes the same fields. No setter checks ranges
 * or any relation between values.
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// Gets the path handling and NotifyPropertyChanged from HealerSettings, both used below, and
    /// can be passed wherever an IRoutineSettings is expected. Apart from the constructor,
    /// everything added here is plain property state with no methods of its own.
    /// </summary>
    public class WhiteMageModel : HealerSettings, IRoutineSettings
    {
        /// <summary>
        /// Private, so the static Instance below is the only way to get an object. The path is
        /// plain string concatenation: whatever JsonSettings.CharacterSettingsDirectory holds when
        /// the type initializes, followed by the fixed /MelmeVan/WhiteMageModel.json suffix.
        /// Changing that suffix points the object at a different file and leaves values saved under
        /// the old name behind.
        /// </summary>
        private WhiteMageModel()
            : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/WhiteMageModel.json")
        {
        }

        /// <summary>
        /// This is the pattern for every property below. [Setting] marks it as one of the stored
        /// options, and [DefaultValue] carries the value meant for a fresh setup. The true here
        /// lives only in the attribute, because the backing field starts at false like any bool
        /// field.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool StopDamage
        {
            get { return _stopDamage; }
            set
            {
                // The early return means assigning the current value raises no event. Listeners
                // see a notification only when the stored value actually changes, so setting true
                // twice in a row produces at most one event.
                if ((value == _stopDamage)) return;
                _stopDamage = value;
                // nameof ties the event text to the property name, so a rename keeps listeners
                // matched. A mistyped string literal would leave them waiting for a name that is
                // never raised.
                NotifyPropertyChanged(nameof(StopDamage));
            }
        }
        /// <summary>
        /// Backing store only; until the property is assigned, this field reads false even though
        /// the attribute above says true.
        /// </summary>
        private bool _stopDamage;

        /// <summary>
        /// Accepted as-is, because the setter has no clamp. Values of 0, 150 or -5 are stored just
        /// like the default 30, and any meaning of the number is left to the code that reads it.
        /// </summary>
        [Setting]
        [DefaultValue(30)]
        public int StopDamagePct
        {
            get { return _stopDamagePct; }
            set
            {
                if ((value == _stopDamagePct)) return;
                _stopDamagePct = value;
                NotifyPropertyChanged(nameof(StopDamagePct));
            }
        }
        private int _stopDamagePct;

        /// <summary>
        /// StopDots is a separate switch from StopDamage, so either one can be on while the other
        /// is off.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool StopDots
        {
            get { return _stopDots; }
            set
            {
                if ((value == _stopDots)) return;
                _stopDots = value;
                NotifyPropertyChanged(nameof(StopDots));
            }
        }
        private bool _stopDots;

        /// <summary>
        /// With the defaults, StopDotsPct (10) sits below StopDamagePct (30). Nothing here enforces
        /// that order, so a user may set StopDotsPct to 40 while StopDamagePct stays 30.
        /// </summary>
        [Setting]
        [DefaultValue(10)]
        public int StopDotsPct
        {
            get { return _stopDotsPct; }
            set
            {
                if ((value == _stopDotsPct)) return;
                _stopDotsPct = value;
                NotifyPropertyChanged(nameof(StopDotsPct));
            }
        }
        private int _stopDotsPct;

        /// <summary>
        /// A switch with no paired threshold, unlike the Asylum through Benediction entries that
        /// follow.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool AfflatusMisery
        {
            get { return _afflatusMisery; }
            set
            {
                if ((value == _afflatusMisery)) return;
                _afflatusMisery = value;
                NotifyPropertyChanged(nameof(AfflatusMisery));
            }
        }
        private bool _afflatusMisery;

        /// <summary>
        /// From here on, most abilities repeat the switch-plus-threshold pair. The bool and its Pct
        /// are independent fields, so turning Asylum off leaves AsylumPct (default 65) stored and
        /// unchanged.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Asylum
        {
            get { return _Asylum; }
            set
            {
                if ((value == _Asylum)) return;
                _Asylum = value;
                NotifyPropertyChanged(nameof(Asylum));
            }
        }
        private bool _Asylum;

        [Setting]
        [DefaultValue(65)]
        public int AsylumPct
        {
            get { return _AsylumPct; }
            set
            {
                if ((value == _AsylumPct)) return;
                _AsylumPct = value;
                NotifyPropertyChanged(nameof(AsylumPct));
            }
        }
        private int _AsylumPct;

        [Setting]
        [DefaultValue(true)]
        public bool ThinAir
        {
            get { return _ThinAir; }
            set
            {
                if ((value == _ThinAir)) return;
                _ThinAir = value;
                NotifyPropertyChanged(nameof(ThinAir));
            }
        }
        private bool _ThinAir;

        /// <summary>
        /// ThinAirPct, DivineBenisonPct, TemperancePct and RegenPct all default to 80. Equal
        /// thresholds are allowed, and changing one never touches the others.
        /// </summary>
        [Setting]
        [DefaultValue(80)]
        public int ThinAirPct
        {
            get { return _ThinAirPct; }
            set
            {
                if ((value == _ThinAirPct)) return;
                _ThinAirPct = value;
                NotifyPropertyChanged(nameof(ThinAirPct));
            }
        }
        private int _ThinAirPct;

        [Setting]
        [DefaultValue(true)]
        public bool DivineBenison
        {
            get { return _DivineBenison; }
            set
            {
                if ((value == _DivineBenison)) return;
                _DivineBenison = value;
                NotifyPropertyChanged(nameof(DivineBenison));
            }
        }
        private bool _DivineBenison;

        [Setting]
        [DefaultValue(80)]
        public int DivineBenisonPct
        {
            get { return _DivineBenisonPct; }
            set
            {
                if ((value == _DivineBenisonPct)) return;
                _DivineBenisonPct = value;
                NotifyPropertyChanged(nameof(DivineBenisonPct));
            }
        }
        private int _DivineBenisonPct;

        [Setting]
        [DefaultValue(true)]
        public bool PresenceOfMind
        {
            get { return _PresenceOfMind; }
            set
            {
                if ((value == _PresenceOfMind)) return;
                _PresenceOfMind = value;
                NotifyPropertyChanged(nameof(PresenceOfMind));
            }
        }
        private bool _PresenceOfMind;

        /// <summary>
        /// At 50, this default sits between CurePct (55) and CureIIPct (45). Like every Pct here,
        /// it keeps whatever int it is given.
        /// </summary>
        [Setting]
        [DefaultValue(50)]
        public int PresenceOfMindPct
        {
            get { return _PresenceOfMindPct; }
            set
            {
                if ((value == _PresenceOfMindPct)) return;
                _PresenceOfMindPct = value;
                NotifyPropertyChanged(nameof(PresenceOfMindPct));
            }
        }
        private int _PresenceOfMindPct;

        [Setting]
        [DefaultValue(true)]
        public bool Temperance
        {
            get { return _Temperance; }
            set
            {
                if ((value == _Temperance)) return;
                _Temperance = value;
                NotifyPropertyChanged(nameof(Temperance));
            }
        }
        private bool _Temperance;

        [Setting]
        [DefaultValue(80)]
        public int TemperancePct
        {
            get { return _TemperancePct; }
            set
            {
                if ((value == _TemperancePct)) return;
                _TemperancePct = value;
                NotifyPropertyChanged(nameof(TemperancePct));
            }
        }
        private int _TemperancePct;

        /// <summary>
        /// InterruptDamage and InterruptOverheal are switches with no paired threshold, so neither
        /// has a Pct property to adjust.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool InterruptDamage
        {
            get { return _interruptDamage; }
            set
            {
                if ((value == _interruptDamage)) return;
                _interruptDamage = value;
                NotifyPropertyChanged(nameof(InterruptDamage));
            }
        }
        private bool _interruptDamage;

        [Setting]
        [DefaultValue(true)]
        public bool InterruptOverheal
        {
            get { return _interruptOverheal; }
            set
            {
                if ((value == _interruptOverheal)) return;
                _interruptOverheal = value;
                NotifyPropertyChanged(nameof(InterruptOverheal));
            }
        }
        private bool _interruptOverheal;

        [Setting]
        [DefaultValue(true)]
        public bool Regen
        {
            get { return _Regen; }
            set
            {
                if ((value == _Regen)) return;
                _Regen = value;
                NotifyPropertyChanged(nameof(Regen));
            }
        }
        private bool _Regen;

        [Setting]
        [DefaultValue(80)]
        public int RegenPct
        {
            get { return _RegenPct; }
            set
            {
                if ((value == _RegenPct)) return;
                _RegenPct = value;
                NotifyPropertyChanged(nameof(RegenPct));
            }
        }
        private int _RegenPct;

        [Setting]
        [DefaultValue(true)]
        public bool Cure
        {
            get { return _Cure; }
            set
            {
                if ((value == _Cure)) return;
                _Cure = value;
                NotifyPropertyChanged(nameof(Cure));
            }
        }
        private bool _Cure;

        /// <summary>
        /// CurePct defaults to 55 and CureIIPct to 45. Nothing keeps one above the other, so
        /// CureIIPct can be set to 70 while CurePct stays at 55.
        /// </summary>
        [Setting]
        [DefaultValue(55)]
        public int CurePct
        {
            get { return _CurePct; }
            set
            {
                if ((value == _CurePct)) return;
                _CurePct = value;
                NotifyPropertyChanged(nameof(CurePct));
            }
        }
        private int _CurePct;

        [Setting]
        [DefaultValue(true)]
        public bool CureII
        {
            get { return _CureII; }
            set
            {
                if ((value == _CureII)) return;
                _CureII = value;
                NotifyPropertyChanged(nameof(CureII));
            }
        }
        private bool _CureII;

        [Setting]
        [DefaultValue(45)]
        public int CureIIPct
        {
            get { return _CureIIPct; }
            set
            {
                if ((value == _CureIIPct)) return;
                _CureIIPct = value;
                NotifyPropertyChanged(nameof(CureIIPct));
            }
        }
        private int _CureIIPct;

        [Setting]
        [DefaultValue(true)]
        public bool AfflatusSolace
        {
            get { return _afflatusSolace; }
            set
            {
                if ((value == _afflatusSolace)) return;
                _afflatusSolace = value;
                NotifyPropertyChanged(nameof(AfflatusSolace));
            }
        }
        private bool _afflatusSolace;

        /// <summary>
        /// The backing field for AfflatusSolace is _afflatusSolace but this one is
        /// _AfflatusSolacePct. Each getter and setter uses only its own field, so the two values
        /// never mix.
        /// </summary>
        [Setting]
        [DefaultValue(65)]
        public int AfflatusSolacePct
        {
            get { return _AfflatusSolacePct; }
            set
            {
                if ((value == _AfflatusSolacePct)) return;
                _AfflatusSolacePct = value;
                NotifyPropertyChanged(nameof(AfflatusSolacePct));
            }
        }
        private int _AfflatusSolacePct;

        [Setting]
        [DefaultValue(true)]
        public bool Tetragrammaton
        {
            get { return _Tetragrammaton; }
            set
            {
                if ((value == _Tetragrammaton)) return;
                _Tetragrammaton = value;
                NotifyPropertyChanged(nameof(Tetragrammaton));
            }
        }
        private bool _Tetragrammaton;

        [Setting]
        [DefaultValue(60)]
        public int TetragrammatonPct
        {
            get { return _TetragrammatonPct; }
            set
            {
                if ((value == _TetragrammatonPct)) return;
                _TetragrammatonPct = value;
                NotifyPropertyChanged(nameof(TetragrammatonPct));
            }
        }
        private int _TetragrammatonPct;

        [Setting]
        [DefaultValue(true)]
        public bool Benediction
        {
            get { return _Benediction; }
            set
            {
                if ((value == _Benediction)) return;
                _Benediction = value;
                NotifyPropertyChanged(nameof(Benediction));
            }
        }
        private bool _Benediction;

        /// <summary>
        /// At 15, BenedictionPct has the lowest default of the health thresholds in this class.
        /// Like the rest, it accepts any int without a check.
        /// </summary>
        [Setting]
        [DefaultValue(15)]
        public int BenedictionPct
        {
            get { return _BenedictionPct; }
            set
            {
                if ((value == _BenedictionPct)) return;
                _BenedictionPct = value;
                NotifyPropertyChanged(nameof(BenedictionPct));
            }
        }
        private int _BenedictionPct;

        [Setting]
        [DefaultValue(true)]
        public bool Medica
        {
            get { return _Medica; }
            set
            {
                if ((value == _Medica)) return;
                _Medica = value;
                NotifyPropertyChanged(nameof(Medica));
            }
        }
        private bool _Medica;

        /// <summary>
        /// Medica, CureIII, AfflatusRapture, MedicaII, Assize and Plenary each have a threshold
        /// default between 60 and 80. CureIIIPct and MedicaIIPct share the same default of 75, and
        /// equal values are fine here.
        /// </summary>
        [Setting]
        [DefaultValue(60)]
        public int MedicaPct
        {
            get { return _MedicaPct; }
            set
            {
                if ((value == _MedicaPct)) return;
                _MedicaPct = value;
                NotifyPropertyChanged(nameof(MedicaPct));
            }
        }
        private int _MedicaPct;

        [Setting]
        [DefaultValue(true)]
        public bool CureIII
        {
            get { return _CureIII; }
            set
            {
                if ((value == _CureIII)) return;
                _CureIII = value;
                NotifyPropertyChanged(nameof(CureIII));
            }
        }
        private bool _CureIII;

        [Setting]
        [DefaultValue(75)]
        public int CureIIIPct
        {
            get { return _CureIIIPct; }
            set
            {
                if ((value == _CureIIIPct)) return;
                _CureIIIPct = value;
                NotifyPropertyChanged(nameof(CureIIIPct));
            }
        }
        private int _CureIIIPct;

        [Setting]
        [DefaultValue(true)]
        public bool AfflatusRapture
        {
            get { return _AfflatusRapture; }
            set
            {
                if ((value == _AfflatusRapture)) return;
                _AfflatusRapture = value;
                NotifyPropertyChanged(nameof(AfflatusRapture));
            }
        }
        private bool _AfflatusRapture;

        [Setting]
        [DefaultValue(70)]
        public int AfflatusRapturePct
        {
            get { return _AfflatusRapturePct; }
            set
            {
                if ((value == _AfflatusRapturePct)) return;
                _AfflatusRapturePct = value;
                NotifyPropertyChanged(nameof(AfflatusRapturePct));
            }
        }
        private int _AfflatusRapturePct;

        [Setting]
        [DefaultValue(true)]
        public bool MedicaII
        {
            get { return _MedicaII; }
            set
            {
                if ((value == _MedicaII)) return;
                _MedicaII = value;
                NotifyPropertyChanged(nameof(MedicaII));
            }
        }
        private bool _MedicaII;

        [Setting]
        [DefaultValue(75)]
        public int MedicaIIPct
        {
            get { return _MedicaIIPct; }
            set
            {
                if ((value == _MedicaIIPct)) return;
                _MedicaIIPct = value;
                NotifyPropertyChanged(nameof(MedicaIIPct));
            }
        }
        private int _MedicaIIPct;

        [Setting]
        [DefaultValue(true)]
        public bool Assize
        {
            get { return _Assize; }
            set
            {
                if ((value == _Assize)) return;
                _Assize = value;
                NotifyPropertyChanged(nameof(Assize));
            }
        }
        private bool _Assize;

        /// <summary>
        /// At 80, AssizePct ties the highest threshold default in the class with ThinAirPct,
        /// DivineBenisonPct, TemperancePct and RegenPct.
        /// </summary>
        [Setting]
        [DefaultValue(80)]
        public int AssizePct
        {
            get { return _AssizePct; }
            set
            {
                if ((value == _AssizePct)) return;
                _AssizePct = value;
                NotifyPropertyChanged(nameof(AssizePct));
            }
        }
        private int _AssizePct;

        [Setting]
        [DefaultValue(true)]
        public bool Plenary
        {
            get { return _Plenary; }
            set
            {
                if ((value == _Plenary)) return;
                _Plenary = value;
                NotifyPropertyChanged(nameof(Plenary));
            }
        }
        private bool _Plenary;

        [Setting]
        [DefaultValue(60)]
        public int PlenaryPct
        {
            get { return _PlenaryPct; }
            set
            {
                if ((value == _PlenaryPct)) return;
                _PlenaryPct = value;
                NotifyPropertyChanged(nameof(PlenaryPct));
            }
        }
        private int _PlenaryPct;

        /// <summary>
        /// Raise is another switch with no threshold. It is stored and notified exactly like the
        /// others.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Raise
        {
            get { return _Raise; }
            set
            {
                if ((value == _Raise)) return;
                _Raise = value;
                NotifyPropertyChanged(nameof(Raise));
            }
        }
        private bool _Raise;

        [Setting]
        [DefaultValue(true)]
        public bool PartyHeal
        {
            get { return _PartyHeal; }
            set
            {
                if ((value == _PartyHeal)) return;
                _PartyHeal = value;
                NotifyPropertyChanged(nameof(PartyHeal));
            }
        }
        private bool _PartyHeal;

        /// <summary>
        /// A count rather than a percentage, with a default of 3. The setter stores 0 or a negative
        /// number as readily as 3. The PartyHeal switch above is a separate field, so turning it
        /// off does not reset this value.
        /// </summary>
        [Setting]
        [DefaultValue(3)]
        public int PartyHealCount
        {
            get { return _PartyHealCount; }
            set
            {
                if ((value == _PartyHealCount)) return;
                _PartyHealCount = value;
                NotifyPropertyChanged(nameof(PartyHealCount));
            }
        }
        private int _PartyHealCount;

        [Setting]
        [DefaultValue(true)]
        public bool SpecialSkills
        {
            get { return _SpecialSkills; }
            set
            {
                if ((value == _SpecialSkills)) return;
                _SpecialSkills = value;
                NotifyPropertyChanged(nameof(SpecialSkills));
            }
        }
        private bool _SpecialSkills;

        /// <summary>
        /// Same shape as PartyHealCount, with a default of 2. The two counts are unrelated fields,
        /// and either one may be set higher than the other.
        /// </summary>
        [Setting]
        [DefaultValue(2)]
        public int SpecialSkillsCount
        {
            get { return _SpecialSkillsCount; }
            set
            {
                if ((value == _SpecialSkillsCount)) return;
                _SpecialSkillsCount = value;
                NotifyPropertyChanged(nameof(SpecialSkillsCount));
            }
        }
        private int _SpecialSkillsCount;

        /// <summary>
        /// Created once during type initialization by the private constructor, so every reader
        /// shares one set of fields and one change-notification source. The setter is public, but
        /// only this class can construct an object, so outside code can assign only an existing
        /// WhiteMageModel or null. Handlers subscribed to the old object's events get nothing from
        /// its replacement.
        /// </summary>
        public static WhiteMageModel Instance { get; set; } = new WhiteMageModel();
    }
}
