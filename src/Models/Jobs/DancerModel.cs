/*
 * Holds one character's Dancer options as a single shared object. These are ability switches, one
 * integer threshold, a turret choice with its hotkey and placement, and a teammate name. The
 * constructor passes the base class a file path built from the per-character settings directory
 * and a fixed relative name, so each character keeps its own copy. Every property follows one
 * pattern: a private backing field, Setting and DefaultValue attributes, and a setter that returns
 * early on an unchanged value and otherwise stores it and then calls OnPropertyChanged with a
 * lambda naming the property.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Helpers;
using MelmeVan.Models.Roles;
using ModifierKeys = System.Windows.Input.ModifierKeys;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// The private constructor means no other code can create a DancerModel, so the static Instance
    /// is the only copy this class produces, made when the type is first used.
    /// </summary>
    public class DancerModel : RangedSettings, IRoutineSettings
    {
        /// <summary>
        /// The setter is public, so other code can swap in a different object; anything that kept a
        /// reference to the old one goes on reading the old object's values.
        /// </summary>
        public static DancerModel Instance { get; set; } = new DancerModel();

        /// <summary>
        /// The relative part is appended with a forward slash; renaming DancerModel.json here hands
        /// the base class a different path for this model.
        /// </summary>
        private DancerModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/DancerModel.json")
        {
        }

        /// <summary>
        /// Because the constructor assigns nothing, every backing field starts at its language
        /// default: false, 0, null or the enum's zero value. The DefaultValue attributes are
        /// metadata and no code in this class copies them into the fields.
        /// </summary>
        private bool _risingWindmill;

        [Setting]
        [DefaultValue(true)]
        public bool RisingWindmill
        {
            get => _risingWindmill;
            set
            {
                // Returning early means writing the value already held, such as true over true,
                // raises no notification, so a binding that writes back what it just read triggers
                // nothing.
                if (_risingWindmill == value)
                {
                    return;
                }

                // The field is written before OnPropertyChanged so any handler that reads
                // RisingWindmill during the notification already sees the new value.
                _risingWindmill = value;
                OnPropertyChanged(() => RisingWindmill);
            }
        }

        private bool _bloodShower;

        [Setting]
        [DefaultValue(true)]
        public bool Bloodshower
        {
            get => _bloodShower;
            set
            {
                if (_bloodShower == value)
                {
                    return;
                }

                _bloodShower = value;
                OnPropertyChanged(() => Bloodshower);
            }
        }

        private bool _technicalFinish;

        [Setting]
        [DefaultValue(true)]
        public bool TechnicalFinish
        {
            get => _technicalFinish;
            set
            {
                if (_technicalFinish == value)
                {
                    return;
                }

                _technicalFinish = value;
                OnPropertyChanged(() => TechnicalFinish);
            }
        }

        private bool _technicalStep;

        [Setting]
        [DefaultValue(true)]
        public bool TechnicalStep
        {
            get => _technicalStep;
            set
            {
                if (_technicalStep == value)
                {
                    return;
                }

                _technicalStep = value;
                OnPropertyChanged(() => TechnicalStep);
            }
        }

        private bool _standardFinish;

        [Setting]
        [DefaultValue(true)]
        public bool StandardFinish
        {
            get => _standardFinish;
            set
            {
                if (_standardFinish == value)
                {
                    return;
                }

                _standardFinish = value;
                OnPropertyChanged(() => StandardFinish);
            }
        }

        private bool _standardStep;

        [Setting]
        [DefaultValue(true)]
        public bool StandardStep
        {
            get => _standardStep;
            set
            {
                if (_standardStep == value)
                {
                    return;
                }

                _standardStep = value;
                OnPropertyChanged(() => StandardStep);
            }
        }

        private bool _saberDance;

        [Setting]
        [DefaultValue(true)]
        public bool SaberDance
        {
            get => _saberDance;
            set
            {
                if (_saberDance == value)
                {
                    return;
                }

                _saberDance = value;
                OnPropertyChanged(() => SaberDance);
            }
        }

        /// <summary>
        /// A plain int with no range check: the setter stores any value, negative or above 100
        /// included. For example, writing 80 over 80 does nothing, while changing it to 75 stores
        /// 75 and notifies once.
        /// </summary>
        private int _saberDancePct;

        [Setting]
        [DefaultValue(80)]
        public int SaberDancePct
        {
            get => _saberDancePct;
            set
            {
                if (_saberDancePct == value)
                {
                    return;
                }

                _saberDancePct = value;
                OnPropertyChanged(() => SaberDancePct);
            }
        }

        /// <summary>
        /// The default is the DancerTurrets member named 后; the setter compares enum values with
        /// ==, which uses their underlying numbers.
        /// </summary>
        private DancerTurrets _turret;

        [Setting]
        [DefaultValue(DancerTurrets.后)]
        public DancerTurrets Turret
        {
            get => _turret;
            set
            {
                if (_turret == value)
                {
                    return;
                }

                _turret = value;
                OnPropertyChanged(() => Turret);
            }
        }

        /// <summary>
        /// Turretkey, TurretModifierKeys and TurretLocation together describe one turret action but
        /// are stored and notified separately. A screen changing key and modifier raises two
        /// notifications, and between them only one part has changed.
        /// </summary>
        private Keys _turretkey;

        /// <summary>
        /// Keys.None and ModifierKeys.None are both zero, so the fields' starting zero already
        /// equals these defaults even before anything applies the attributes.
        /// </summary>
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys Turretkey
        {
            get => _turretkey;
            set
            {
                if (_turretkey == value)
                {
                    return;
                }

                _turretkey = value;
                OnPropertyChanged(() => Turretkey);
            }
        }

        private ModifierKeys _turretModifierKeys;

        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TurretModifierKeys
        {
            get => _turretModifierKeys;
            set
            {
                if (_turretModifierKeys == value)
                {
                    return;
                }

                _turretModifierKeys = value;
                OnPropertyChanged(() => TurretModifierKeys);
            }
        }

        private CastLocations _turretLocation;

        [Setting]
        [DefaultValue(CastLocations.Target)]
        public CastLocations TurretLocation
        {
            get => _turretLocation;
            set
            {
                if (_turretLocation == value)
                {
                    return;
                }

                _turretLocation = value;
                OnPropertyChanged(() => TurretLocation);
            }
        }

        /// <summary>
        /// ChooseTeammates and ChoosedTeammate are independent; turning the switch off leaves the
        /// stored name in place.
        /// </summary>
        private bool _chooseTeammates;

        [Setting]
        [DefaultValue(false)]
        public bool ChooseTeammates
        {
            get => _chooseTeammates;
            set
            {
                if (_chooseTeammates == value)
                {
                    return;
                }
                _chooseTeammates = value;
                OnPropertyChanged(() => ChooseTeammates);
            }
        }

        private string _choosedTeammate;

        /// <summary>
        /// The null default matches the field's starting value, so with no teammate chosen the
        /// property returns null, not an empty string.
        /// </summary>
        [Setting]
        [DefaultValue(null)]
        public string ChoosedTeammate
        {
            get => _choosedTeammate;
            set
            {
                // Ordinal comparison is case-sensitive and accepts null on either side: null over
                // null returns early, but replacing a name with the same letters in another case
                // counts as a change and notifies.
                if (string.Equals(_choosedTeammate, value, StringComparison.Ordinal))
                {
                    return;
                }
                _choosedTeammate = value;
                OnPropertyChanged(() => ChoosedTeammate);
            }
        }


        private bool _shieldSamba;

        [Setting]
        [DefaultValue(false)]
        public bool ShieldSamba
        {
            get => _shieldSamba;
            set
            {
                if (_shieldSamba == value)
                {
                    return;
                }
                _shieldSamba = value;
                OnPropertyChanged(() => ShieldSamba);
            }
        }

        private bool _devilment;

        [Setting]
        [DefaultValue(true)]
        public bool Devilment
        {
            get => _devilment;
            set
            {
                if (_devilment == value)
                {
                    return;
                }
                _devilment = value;
                OnPropertyChanged(() => Devilment);
            }
        }

        private bool _flourish;

        [Setting]
        [DefaultValue(true)]
        public bool Flourish
        {
            get => _flourish;
            set
            {
                if (_flourish == value)
                {
                    return;
                }
                _flourish = value;
                OnPropertyChanged(() => Flourish);
            }
        }

        private bool _curingWaltz;

        [Setting]
        [DefaultValue(true)]
        public bool CuringWaltz
        {
            get => _curingWaltz;
            set
            {
                if (_curingWaltz == value)
                {
                    return;
                }
                _curingWaltz = value;
                OnPropertyChanged(() => CuringWaltz);
            }
        }

        /// <summary>
        /// Like SaberDancePct, this int sits beside its on/off switch without any link to it;
        /// turning CuringWaltz off keeps this number unchanged.
        /// </summary>
        private int _curingWaltzPct;

        [Setting]
        [DefaultValue(40)]
        public int CuringWaltzPct
        {
            get => _curingWaltzPct;
            set
            {
                if (_curingWaltzPct == value)
                {
                    return;
                }
                _curingWaltzPct = value;
                OnPropertyChanged(() => CuringWaltzPct);
            }
        }

        /// <summary>
        /// Opener and OpenerUse are two separate stored flags; neither setter reads or changes the
        /// other.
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
        /// <summary>
        /// Potion is a plain flag with the same early-return setter; nothing here ties it to
        /// Opener.
        /// </summary>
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

        private bool _openerUse;

        [Setting]
        [DefaultValue(false)]
        public bool OpenerUse
        {
            get => _openerUse;
            set
            {
                if (_openerUse == value)
                {
                    return;
                }
                _openerUse = value;
                OnPropertyChanged(() => OpenerUse);
            }
        }

        /// <summary>
        /// FlourishBeforeTechnical, DevilmentSyncTechnical and FlourishSyncDevilment each hold only
        /// a bool. Their setters never touch the Flourish, Technical or Devilment switches they
        /// name, so any ordering they imply is decided wherever they are read.
        /// </summary>
        private bool _flourishBeforeTechnical;

        [Setting]
        [DefaultValue(false)]
        public bool FlourishBeforeTechnical
        {
            get => _flourishBeforeTechnical;
            set
            {
                if (_flourishBeforeTechnical == value)
                {
                    return;
                }
                _flourishBeforeTechnical = value;
                OnPropertyChanged(() => FlourishBeforeTechnical);
            }
        }

        private bool _devilmentSyncTechnical;

        [Setting]
        [DefaultValue(true)]
        public bool DevilmentSyncTechnical
        {
            get => _devilmentSyncTechnical;
            set
            {
                if (_devilmentSyncTechnical == value)
                {
                    return;
                }
                _devilmentSyncTechnical = value;
                OnPropertyChanged(() => DevilmentSyncTechnical);
            }
        }

        private bool _flourishSyncDevilment;

        [Setting]
        [DefaultValue(true)]
        public bool FlourishSyncDevilment
        {
            get => _flourishSyncDevilment;
            set
            {
                if (_flourishSyncDevilment == value)
                {
                    return;
                }
                // As in every setter here, the field changes and a single notification fires only
                // when the new value differs from the stored one.
                _flourishSyncDevilment = value;
                OnPropertyChanged(() => FlourishSyncDevilment);
            }
        }
    }
}
