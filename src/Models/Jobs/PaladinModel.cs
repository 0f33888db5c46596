/*
 * Holds one character's paladin routine options in the same shape as the ninja settings: ability
 * switches, five switch-plus-percentage pairs for defensive and healing skills, and opener and
 * potion flags. Each property stores into a private field and raises a change notification through
 * the inherited NotifyPropertyChanged, but only when the value actually differs. The private
 * constructor passes a separate file path to TankSettings. The static Instance holds the only
 * object this class creates.
 */
using Clio.Utilities;
using ff14bot.Helpers;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// The base type here is TankSettings rather than MeleeSettings, while IRoutineSettings is
    /// shared with the ninja model, so both can be passed where that interface is expected.
    /// </summary>
    public class PaladinModel : TankSettings, IRoutineSettings
    {
        private bool _GoringBlade;
        private bool _ShieldLob;
        private bool _HolySpirit;
        private bool _TotalEclipse;
        private bool _Prominence;
        private bool _HolyCircle;
        private bool _Intervene;
        private bool _CircleOfScorn;
        private bool _SpiritsWithin;
        private bool _Requiescat;
        private bool _FightOrFlight;
        private bool _Intervention;
        /// <summary>
        /// Each ability with a threshold has two fields, a bool switch and an int percentage. They
        /// are set and notified independently, so turning the switch off leaves the stored
        /// percentage as it was.
        /// </summary>
        private int _InterventionPct;
        private bool _Sentinel;
        private int _SentinelPct;
        private bool _HallowedGround;
        private int _HallowedGroundPct;
        private bool _Sheltron;
        private bool _DivineVeil;
        private int _DivineVeilPct;
        private bool _Clemency;
        private int _ClemencyPct;
        private bool _Opener;
        private bool _Potion;

        /// <summary>
        /// As with the ninja model, the object and its file path are created when the type is first
        /// used, and the public setter allows the instance to be replaced.
        /// </summary>
        public static PaladinModel Instance { get; set; } = new PaladinModel();

        /// <summary>
        /// The file name differs from the ninja model's, so the two classes never read or write the
        /// same file.
        /// </summary>
        private PaladinModel() : base($"{JsonSettings.CharacterSettingsDirectory}/MelmeVan/PaladinModel.json") { }

        /// <summary>
        /// The declared true does not reach _GoringBlade by itself; the field reads false until a
        /// value is assigned through the setter.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool GoringBlade
        {
            get => _GoringBlade;
            set
            {
                // An unchanged value exits here without raising PropertyChanged, which keeps
                // repeated assignments from a bound control quiet.
                if (_GoringBlade == value)
                {
                    return;
                }
                _GoringBlade = value;
                // The expression form ties the notification to the property symbol, so the
                // compiler catches a misspelt or removed property name.
                NotifyPropertyChanged(() => GoringBlade);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool ShieldLob
        {
            get => _ShieldLob;
            set
            {
                if (_ShieldLob == value)
                {
                    return;
                }
                _ShieldLob = value;
                NotifyPropertyChanged(() => ShieldLob);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool HolySpirit
        {
            get => _HolySpirit;
            set
            {
                if (_HolySpirit == value)
                {
                    return;
                }
                _HolySpirit = value;
                NotifyPropertyChanged(() => HolySpirit);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool TotalEclipse
        {
            get => _TotalEclipse;
            set
            {
                if (_TotalEclipse == value)
                {
                    return;
                }
                _TotalEclipse = value;
                NotifyPropertyChanged(() => TotalEclipse);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Prominence
        {
            get => _Prominence;
            set
            {
                if (_Prominence == value)
                {
                    return;
                }
                _Prominence = value;
                NotifyPropertyChanged(() => Prominence);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool HolyCircle
        {
            get => _HolyCircle;
            set
            {
                if (_HolyCircle == value)
                {
                    return;
                }
                _HolyCircle = value;
                NotifyPropertyChanged(() => HolyCircle);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Intervene
        {
            get => _Intervene;
            set
            {
                if (_Intervene == value)
                {
                    return;
                }
                _Intervene = value;
                NotifyPropertyChanged(() => Intervene);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool CircleOfScorn
        {
            get => _CircleOfScorn;
            set
            {
                if (_CircleOfScorn == value)
                {
                    return;
                }
                _CircleOfScorn = value;
                NotifyPropertyChanged(() => CircleOfScorn);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool SpiritsWithin
        {
            get => _SpiritsWithin;
            set
            {
                if (_SpiritsWithin == value)
                {
                    return;
                }
                _SpiritsWithin = value;
                NotifyPropertyChanged(() => SpiritsWithin);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Requiescat
        {
            get => _Requiescat;
            set
            {
                if (_Requiescat == value)
                {
                    return;
                }
                _Requiescat = value;
                NotifyPropertyChanged(() => Requiescat);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool FightOrFlight
        {
            get => _FightOrFlight;
            set
            {
                if (_FightOrFlight == value)
                {
                    return;
                }
                _FightOrFlight = value;
                NotifyPropertyChanged(() => FightOrFlight);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Intervention
        {
            get => _Intervention;
            set
            {
                if (_Intervention == value)
                {
                    return;
                }
                _Intervention = value;
                NotifyPropertyChanged(() => Intervention);
            }
        }

        /// <summary>
        /// The declared thresholds are 60 for Intervention, 40 for Sentinel, 10 for HallowedGround,
        /// 70 for DivineVeil and 30 for Clemency. None is range-checked here.
        /// </summary>
        [Setting]
        [DefaultValue(60)]
        public int InterventionPct
        {
            get => _InterventionPct;
            set
            {
                // For example, moving InterventionPct from 60 to 55 stores 55 and notifies, while
                // assigning 60 again leaves everything as it was.
                if (_InterventionPct == value)
                {
                    return;
                }
                _InterventionPct = value;
                NotifyPropertyChanged(() => InterventionPct);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Sentinel
        {
            get => _Sentinel;
            set
            {
                if (_Sentinel == value)
                {
                    return;
                }
                _Sentinel = value;
                NotifyPropertyChanged(() => Sentinel);
            }
        }

        [Setting]
        [DefaultValue(40)]
        public int SentinelPct
        {
            get => _SentinelPct;
            set
            {
                if (_SentinelPct == value)
                {
                    return;
                }
                _SentinelPct = value;
                NotifyPropertyChanged(() => SentinelPct);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool HallowedGround
        {
            get => _HallowedGround;
            set
            {
                if (_HallowedGround == value)
                {
                    return;
                }
                _HallowedGround = value;
                NotifyPropertyChanged(() => HallowedGround);
            }
        }

        /// <summary>
        /// HallowedGroundPct declares the lowest of the five thresholds, 10.
        /// </summary>
        [Setting]
        [DefaultValue(10)]
        public int HallowedGroundPct
        {
            get => _HallowedGroundPct;
            set
            {
                if (_HallowedGroundPct == value)
                {
                    return;
                }
                // Any int is stored, including 0 or values above 100.
                _HallowedGroundPct = value;
                NotifyPropertyChanged(() => HallowedGroundPct);

            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Sheltron
        {
            get => _Sheltron;
            set
            {
                if (_Sheltron == value)
                {
                    return;
                }
                _Sheltron = value;
                NotifyPropertyChanged(() => Sheltron);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool DivineVeil
        {
            get => _DivineVeil;
            set
            {
                if (_DivineVeil == value)
                {
                    return;
                }
                _DivineVeil = value;
                NotifyPropertyChanged(() => DivineVeil);
            }
        }

        /// <summary>
        /// DivineVeilPct declares the highest threshold, 70, and is independent of the DivineVeil
        /// switch above it.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int DivineVeilPct
        {
            get => _DivineVeilPct;
            set
            {
                if (_DivineVeilPct == value)
                {
                    return;
                }
                _DivineVeilPct = value;
                NotifyPropertyChanged(() => DivineVeilPct);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Clemency
        {
            get => _Clemency;
            set
            {
                if (_Clemency == value)
                {
                    return;
                }
                _Clemency = value;
                NotifyPropertyChanged(() => Clemency);
            }
        }

        /// <summary>
        /// ClemencyPct is the only threshold paired with a healing skill rather than a defensive
        /// one, and it declares 30.
        /// </summary>
        [Setting]
        [DefaultValue(30)]
        public int ClemencyPct
        {
            get => _ClemencyPct;
            set
            {
                if (_ClemencyPct == value)
                {
                    return;
                }
                _ClemencyPct = value;
                NotifyPropertyChanged(() => ClemencyPct);
            }
        }

        /// <summary>
        /// Opener shares its name with the ninja model's Opener, but it lives in a different object
        /// and file, so toggling one never changes the other.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get => _Opener;
            set
            {
                if (_Opener == value)
                {
                    return;
                }
                _Opener = value;
                NotifyPropertyChanged(() => Opener);
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool Potion
        {
            get => _Potion;
            set
            {
                // Potion uses the same early return as every other setter: only a real change
                // stores the value and raises a notification.
                if (_Potion == value)
                {
                    return;
                }
                _Potion = value;
                NotifyPropertyChanged(() => Potion);
            }
        }
    }
}
