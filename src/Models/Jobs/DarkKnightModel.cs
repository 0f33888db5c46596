/*
 * Holds one character's Dark Knight options as a single shared object on top of TankSettings. It
 * stores ability switches, several integer thresholds each kept beside a switch, "Pre" flags
 * beside some switches, and opener, potion and off-tank choices. The constructor builds its
 * storage path from the per-character settings directory and a fixed file name, keeping these
 * values apart from the Dancer file. Each setter writes its private field only when the new value
 * differs, then calls OnPropertyChanged with a lambda naming the property, so equal writes are
 * silent.
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// The private constructor and static Instance mean this class itself makes exactly one
    /// DarkKnightModel, created on first use of the type.
    /// </summary>
    public class DarkKnightModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Instance has a public setter; replacing it leaves any caller that cached the earlier
        /// object reading that earlier object.
        /// </summary>
        public static DarkKnightModel Instance { get; set; } = new DarkKnightModel();

        /// <summary>
        /// Changing DarkKnightModel.json here gives the base class a different path for this model;
        /// the directory part comes from JsonSettings at the moment the single instance is built.
        /// </summary>
        private DarkKnightModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/DarkKnightModel.json")
        {
        }


        /// <summary>
        /// Fields start at false or 0 because the empty constructor assigns nothing; defaults such
        /// as 70 or 90 live only in the attributes and this class never copies them into the
        /// fields.
        /// </summary>
        private bool _unmend;

        [Setting]
        [DefaultValue(true)]
        public bool Unmend
        {
            get => _unmend;
            set
            {
                // An unchanged write returns here, so toggling a checkbox to the value it already
                // shows raises no notification.
                if (_unmend == value)
                {
                    return;
                }
                // The field is updated before the notification so handlers reading Unmend inside
                // it see the new value.
                _unmend = value;
                OnPropertyChanged(() => Unmend);
            }
        }

        /// <summary>
        /// UnmendPre is separate from Unmend; each setter changes only its own field, so UnmendPre
        /// can be true while Unmend is false and both are stored as given.
        /// </summary>
        private bool _unmendPre;

        [Setting]
        [DefaultValue(false)]
        public bool UnmendPre
        {
            get => _unmendPre;
            set
            {
                if (_unmendPre == value)
                {
                    return;
                }
                _unmendPre = value;
                OnPropertyChanged(() => UnmendPre);
            }
        }

        private bool _bloodspiller;

        [Setting]
        [DefaultValue(true)]
        public bool Bloodspiller
        {
            get => _bloodspiller;
            set
            {
                if (_bloodspiller == value)
                {
                    return;
                }
                _bloodspiller = value;
                OnPropertyChanged(() => Bloodspiller);
            }
        }

        /// <summary>
        /// BlackBloodPct shares the default of 70 with DarkMissionaryPct and BlackestNightPct but
        /// has its own field; editing one leaves the others unchanged.
        /// </summary>
        private int _blackBloodPct;

        [Setting]
        [DefaultValue(70)]
        public int BlackBloodPct
        {
            get => _blackBloodPct;
            set
            {
                // No clamping happens: 0, 250 or a negative number is stored as is, and the only
                // check is equality with the current value.
                if (_blackBloodPct == value)
                {
                    return;
                }
                _blackBloodPct = value;
                OnPropertyChanged(() => BlackBloodPct);
            }
        }

        private bool _edgeOfDarkness;

        [Setting]
        [DefaultValue(true)]
        public bool EdgeOfDarkness
        {
            get => _edgeOfDarkness;
            set
            {
                if (_edgeOfDarkness == value)
                {
                    return;
                }
                _edgeOfDarkness = value;
                OnPropertyChanged(() => EdgeOfDarkness);
            }
        }

        /// <summary>
        /// Its default of 90 is the highest threshold in this class; the setter treats it like any
        /// other int and never compares it with the other thresholds.
        /// </summary>
        private int _edgeOfDarknessManaPct;

        [Setting]
        [DefaultValue(90)]
        public int EdgeOfDarknessManaPct
        {
            get => _edgeOfDarknessManaPct;
            set
            {
                if (_edgeOfDarknessManaPct == value)
                {
                    return;
                }
                _edgeOfDarknessManaPct = value;
                OnPropertyChanged(() => EdgeOfDarknessManaPct);
            }
        }

        private bool _quietus;

        [Setting]
        [DefaultValue(true)]
        public bool Quietus
        {
            get => _quietus;
            set
            {
                if (_quietus == value)
                {
                    return;
                }
                _quietus = value;
                OnPropertyChanged(() => Quietus);
            }
        }

        private bool _abyssalDrain;

        [Setting]
        [DefaultValue(true)]
        public bool AbyssalDrain
        {
            get => _abyssalDrain;
            set
            {
                if (_abyssalDrain == value)
                {
                    return;
                }
                _abyssalDrain = value;
                OnPropertyChanged(() => AbyssalDrain);
            }
        }

        private bool _plunge;

        [Setting]
        [DefaultValue(true)]
        public bool Plunge
        {
            get => _plunge;
            set
            {
                if (_plunge == value)
                {
                    return;
                }
                _plunge = value;
                OnPropertyChanged(() => Plunge);
            }
        }

        private bool _saltedEarth;

        [Setting]
        [DefaultValue(true)]
        public bool SaltedEarth
        {
            get => _saltedEarth;
            set
            {
                if (_saltedEarth == value)
                {
                    return;
                }
                _saltedEarth = value;
                OnPropertyChanged(() => SaltedEarth);
            }
        }

        private bool _carveAndSpit;

        [Setting]
        [DefaultValue(true)]
        public bool CarveAndSpit
        {
            get => _carveAndSpit;
            set
            {
                if (_carveAndSpit == value)
                {
                    return;
                }
                _carveAndSpit = value;
                OnPropertyChanged(() => CarveAndSpit);
            }
        }

        private bool _livingShadow;

        [Setting]
        [DefaultValue(true)]
        public bool LivingShadow
        {
            get => _livingShadow;
            set
            {
                if (_livingShadow == value)
                {
                    return;
                }
                _livingShadow = value;
                OnPropertyChanged(() => LivingShadow);
            }
        }


        private bool _bloodWeapon;

        [Setting]
        [DefaultValue(true)]
        public bool BloodWeapon
        {
            get => _bloodWeapon;
            set
            {
                if (_bloodWeapon == value)
                {
                    return;
                }
                _bloodWeapon = value;
                OnPropertyChanged(() => BloodWeapon);
            }
        }

        /// <summary>
        /// BloodWeaponPre defaults to false while BloodWeapon defaults to true; the two are stored
        /// independently.
        /// </summary>
        private bool _bloodWeaponPre;

        [Setting]
        [DefaultValue(false)]
        public bool BloodWeaponPre
        {
            get => _bloodWeaponPre;
            set
            {
                if (_bloodWeaponPre == value)
                {
                    return;
                }
                _bloodWeaponPre = value;
                OnPropertyChanged(() => BloodWeaponPre);
            }
        }

        private bool _delirium;

        [Setting]
        [DefaultValue(true)]
        public bool Delirium
        {
            get => _delirium;
            set
            {
                if (_delirium == value)
                {
                    return;
                }
                _delirium = value;
                OnPropertyChanged(() => Delirium);
            }
        }

        private bool _darkMissionary;

        [Setting]
        [DefaultValue(true)]
        public bool DarkMissionary
        {
            get => _darkMissionary;
            set
            {
                if (_darkMissionary == value)
                {
                    return;
                }
                _darkMissionary = value;
                OnPropertyChanged(() => DarkMissionary);
            }
        }

        /// <summary>
        /// DarkMissionaryPct is stored without reference to DarkMissionary, so switching
        /// DarkMissionary off keeps this number for when it is switched back on.
        /// </summary>
        private int _darkMissionaryPct;

        [Setting]
        [DefaultValue(70)]
        public int DarkMissionaryPct
        {
            get => _darkMissionaryPct;
            set
            {
                if (_darkMissionaryPct == value)
                {
                    return;
                }
                _darkMissionaryPct = value;
                OnPropertyChanged(() => DarkMissionaryPct);
            }
        }

        private bool _blackestNight;

        [Setting]
        [DefaultValue(true)]
        public bool BlackestNight
        {
            get => _blackestNight;
            set
            {
                if (_blackestNight == value)
                {
                    return;
                }
                _blackestNight = value;
                OnPropertyChanged(() => BlackestNight);
            }
        }

        /// <summary>
        /// BlackestNight has both a Pre flag and a Pct threshold. The three are stored and notified
        /// separately, so a screen changing all three raises three notifications in the order it
        /// writes them.
        /// </summary>
        private bool _blackestNightPre;

        [Setting]
        [DefaultValue(false)]
        public bool BlackestNightPre
        {
            get => _blackestNightPre;
            set
            {
                if (_blackestNightPre == value)
                {
                    return;
                }
                _blackestNightPre = value;
                OnPropertyChanged(() => BlackestNightPre);
            }
        }

        private int _blackestNightPct;

        [Setting]
        [DefaultValue(70)]
        public int BlackestNightPct
        {
            get => _blackestNightPct;
            set
            {
                if (_blackestNightPct == value)
                {
                    return;
                }
                _blackestNightPct = value;
                OnPropertyChanged(() => BlackestNightPct);
            }
        }

        private bool _shadowWall;

        [Setting]
        [DefaultValue(true)]
        public bool ShadowWall
        {
            get => _shadowWall;
            set
            {
                if (_shadowWall == value)
                {
                    return;
                }
                _shadowWall = value;
                OnPropertyChanged(() => ShadowWall);
            }
        }

        /// <summary>
        /// ShadowWallPct is another free int; with its default of 60 it sits between the 70
        /// thresholds and LivingDeadPct's 10, but nothing here enforces any ordering among them.
        /// </summary>
        private int _shadowWallPct;

        [Setting]
        [DefaultValue(60)]
        public int ShadowWallPct
        {
            get => _shadowWallPct;
            set
            {
                if (_shadowWallPct == value)
                {
                    return;
                }
                _shadowWallPct = value;
                OnPropertyChanged(() => ShadowWallPct);
            }
        }

        private bool _livingDead;

        [Setting]
        [DefaultValue(true)]
        public bool LivingDead
        {
            get => _livingDead;
            set
            {
                if (_livingDead == value)
                {
                    return;
                }
                _livingDead = value;
                OnPropertyChanged(() => LivingDead);
            }
        }

        /// <summary>
        /// The lowest default threshold in this class is 10; as with the others, any int written
        /// here is kept.
        /// </summary>
        private int _livingDeadPct;

        [Setting]
        [DefaultValue(10)]
        public int LivingDeadPct
        {
            get => _livingDeadPct;
            set
            {
                if (_livingDeadPct == value)
                {
                    return;
                }
                _livingDeadPct = value;
                OnPropertyChanged(() => LivingDeadPct);
            }
        }

        /// <summary>
        /// SoleSurvivor is a plain switch with the same unchanged-value check as the rest.
        /// </summary>
        private bool _soleSurvivor;

        [Setting]
        [DefaultValue(true)]
        public bool SoleSurvivor
        {
            get => _soleSurvivor;
            set
            {
                if (_soleSurvivor == value)
                {
                    return;
                }
                _soleSurvivor = value;
                OnPropertyChanged(() => SoleSurvivor);
            }
        }

        /// <summary>
        /// Opener and Potion share names with the Dancer options but are fields of this object, so
        /// setting them here does not change DancerModel.Instance.
        /// </summary>
        private bool _opener;

        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get => _opener;
            set
            {
                if (_opener == value)
                {
                    return;
                }
                _opener = value;
                OnPropertyChanged(() => Opener);
            }
        }
        private bool _potion;

        [Setting]
        [DefaultValue(false)]
        public bool Potion
        {
            get => _potion;
            set
            {
                if (_potion == value)
                {
                    return;
                }
                _potion = value;
                OnPropertyChanged(() => Potion);
            }
        }

        /// <summary>
        /// OffTank defaults to false, and its setter changes no other setting when it flips; any
        /// effect on the other options comes from code that reads it.
        /// </summary>
        private bool _offTank;

        [Setting]
        [DefaultValue(false)]
        public bool OffTank
        {
            get => _offTank;
            set
            {
                if (_offTank == value)
                {
                    return;
                }
                // As elsewhere, the store precedes OnPropertyChanged so a handler reading OffTank
                // during the notification gets the new value.
                _offTank = value;
                OnPropertyChanged(() => OffTank);
            }
        }
    }
}
