/*
 * Holds one character's choices for a melee job: on/off flags for damage, defensive and movement
 * abilities, three int values, and opener and potion settings, reached through one shared
 * instance. It follows the same pattern as the caster model: a private field per value, and a
 * setter that writes the field and then notifies through the inherited NotifyPropertyChanged, but
 * only on a real change. Setting and DefaultValue attributes carry each property's marker and
 * start value. The constructor passes a per-job JSON path to the inherited MeleeSettings, so this
 * model and the caster model never write the same file.
 */
using System.ComponentModel;
using System.Configuration;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// This derives from Roles.MeleeSettings rather than the caster base, but implements the same
    /// IRoutineSettings interface as the caster model, so code holding that interface can take
    /// either model.
    /// </summary>
    public class SamuraiModel : Roles.MeleeSettings, IRoutineSettings
    {
        // Singleton
        public static SamuraiModel Instance { get; set; } = new SamuraiModel();

        /// <summary>
        /// With a settings directory of X, the path becomes X/MelmeVan/SamuraiModel.json; only
        /// the file name differs from the caster model's path.
        /// </summary>
        private SamuraiModel()
            : base(ff14bot.Helpers.JsonSettings.CharacterSettingsDirectory + "/MelmeVan/SamuraiModel.json")
        {
        }

        #region Higanbana / Ogi Higanbana
        /// <summary>
        /// One flag stands for both names in the region title; there is no separate field for the
        /// second name.
        /// </summary>
        private bool _Higanbana;

        [Setting]
        [DefaultValue(true)]
        public bool Higanbana
        {
            get { return _Higanbana; }
            set
            {
                if (_Higanbana != value)
                {
                    _Higanbana = value;
                    NotifyPropertyChanged(() => Higanbana);
                }
            }
        }
        #endregion

        #region Midare Setsugekka
        /// <summary>
        /// The Midare switch and the MidareHP number further down are stored separately, so turning
        /// the switch off keeps the number.
        /// </summary>
        private bool _Midare;

        [Setting]
        [DefaultValue(true)]
        public bool Midare
        {
            get { return _Midare; }
            set
            {
                if (_Midare != value)
                {
                    _Midare = value;
                    NotifyPropertyChanged(() => Midare);
                }
            }
        }
        #endregion

        #region Tenka Goken (2-button)
        /// <summary>
        /// TenkaTwo and YukikazeAoe both default to false, unlike most ability switches in this
        /// class.
        /// </summary>
        private bool _TenkaTwo;

        [Setting]
        [DefaultValue(false)]
        public bool TenkaTwo
        {
            get { return _TenkaTwo; }
            set
            {
                if (_TenkaTwo != value)
                {
                    _TenkaTwo = value;
                    NotifyPropertyChanged(() => TenkaTwo);
                }
            }
        }
        #endregion

        #region Yukikaze AoE
        private bool _YukikazeAoe;

        [Setting]
        [DefaultValue(false)]
        public bool YukikazeAoe
        {
            get { return _YukikazeAoe; }
            set
            {
                if (_YukikazeAoe != value)
                {
                    _YukikazeAoe = value;
                    NotifyPropertyChanged(() => YukikazeAoe);
                }
            }
        }
        #endregion

        #region Midare Setsugekka HP
        /// <summary>
        /// The default is 20, but the field reads 0 until that default is applied or the property
        /// is written. The setter accepts any int without bounds and notifies whenever the value
        /// differs.
        /// </summary>
        private int _MidareHP;

        [Setting]
        [DefaultValue(20)]
        public int MidareHP
        {
            get { return _MidareHP; }
            set
            {
                if (_MidareHP != value)
                {
                    _MidareHP = value;
                    NotifyPropertyChanged(() => MidareHP);
                }
            }
        }
        #endregion

        #region Enpi
        /// <summary>
        /// Enpi defaults to false while EnpiEF below defaults to true, so with attribute defaults
        /// only EnpiEF starts on. The two fields are independent, and changing one never touches
        /// the other.
        /// </summary>
        private bool _Enpi;

        [Setting]
        [DefaultValue(false)]
        public bool Enpi
        {
            get { return _Enpi; }
            set
            {
                if (_Enpi != value)
                {
                    _Enpi = value;
                    NotifyPropertyChanged(() => Enpi);
                }
            }
        }
        #endregion

        #region Enpi (Enemy Function)
        private bool _EnpiEF;

        [Setting]
        [DefaultValue(true)]
        public bool EnpiEF
        {
            get { return _EnpiEF; }
            set
            {
                if (_EnpiEF != value)
                {
                    _EnpiEF = value;
                    NotifyPropertyChanged(() => EnpiEF);
                }
            }
        }
        #endregion

        #region Gyoten
        /// <summary>
        /// Gyoten defaults to false, matching the other movement-style switches here: Enpi,
        /// TenkaTwo and YukikazeAoe.
        /// </summary>
        private bool _Gyoten;

        [Setting]
        [DefaultValue(false)]
        public bool Gyoten
        {
            get { return _Gyoten; }
            set
            {
                if (_Gyoten != value)
                {
                    _Gyoten = value;
                    NotifyPropertyChanged(() => Gyoten);
                }
            }
        }
        #endregion

        #region Guren
        private bool _Guren;

        [Setting]
        [DefaultValue(true)]
        public bool Guren
        {
            get { return _Guren; }
            set
            {
                if (_Guren != value)
                {
                    _Guren = value;
                    NotifyPropertyChanged(() => Guren);
                }
            }
        }
        #endregion

        #region Shinten
        private bool _Shinten;

        [Setting]
        [DefaultValue(true)]
        public bool Shinten
        {
            get { return _Shinten; }
            set
            {
                if (_Shinten != value)
                {
                    _Shinten = value;
                    NotifyPropertyChanged(() => Shinten);
                }
            }
        }
        #endregion

        #region Seigan
        private bool _Seigan;

        [Setting]
        [DefaultValue(true)]
        public bool Seigan
        {
            get { return _Seigan; }
            set
            {
                if (_Seigan != value)
                {
                    _Seigan = value;
                    NotifyPropertyChanged(() => Seigan);
                }
            }
        }
        #endregion

        #region Senei
        private bool _Senei;

        [Setting]
        [DefaultValue(true)]
        public bool Senei
        {
            get { return _Senei; }
            set
            {
                if (_Senei != value)
                {
                    _Senei = value;
                    NotifyPropertyChanged(() => Senei);
                }
            }
        }
        #endregion

        #region Shoha
        private bool _Shoha;

        [Setting]
        [DefaultValue(true)]
        public bool Shoha
        {
            get { return _Shoha; }
            set
            {
                if (_Shoha != value)
                {
                    _Shoha = value;
                    NotifyPropertyChanged(() => Shoha);
                }
            }
        }
        #endregion

        #region Meikyo Shisui
        private bool _Meikyo;

        [Setting]
        [DefaultValue(true)]
        public bool Meikyo
        {
            get { return _Meikyo; }
            set
            {
                if (_Meikyo != value)
                {
                    _Meikyo = value;
                    NotifyPropertyChanged(() => Meikyo);
                }
            }
        }
        #endregion

        #region Ikishoten
        private bool _Ikishoten;

        [Setting]
        [DefaultValue(true)]
        public bool Ikishoten
        {
            get { return _Ikishoten; }
            set
            {
                if (_Ikishoten != value)
                {
                    _Ikishoten = value;
                    NotifyPropertyChanged(() => Ikishoten);
                }
            }
        }
        #endregion

        #region Hagakure
        private bool _Hagakure;

        [Setting]
        [DefaultValue(true)]
        public bool Hagakure
        {
            get { return _Hagakure; }
            set
            {
                if (_Hagakure != value)
                {
                    _Hagakure = value;
                    NotifyPropertyChanged(() => Hagakure);
                }
            }
        }
        #endregion

        #region Third Eye
        /// <summary>
        /// ThirdEye and ThirdEyeInGcd are independent flags. ThirdEyeInGcd defaults to false, so
        /// with defaults only ThirdEye is on.
        /// </summary>
        private bool _ThirdEye;

        [Setting]
        [DefaultValue(true)]
        public bool ThirdEye
        {
            get { return _ThirdEye; }
            set
            {
                if (_ThirdEye != value)
                {
                    _ThirdEye = value;
                    NotifyPropertyChanged(() => ThirdEye);
                }
            }
        }
        #endregion

        #region Third Eye in GCD
        private bool _ThirdEyeInGcd;

        [Setting]
        [DefaultValue(false)]
        public bool ThirdEyeInGcd
        {
            get { return _ThirdEyeInGcd; }
            set
            {
                if (_ThirdEyeInGcd != value)
                {
                    _ThirdEyeInGcd = value;
                    NotifyPropertyChanged(() => ThirdEyeInGcd);
                }
            }
        }
        #endregion

        #region The Blooming / Spring Storm
        /// <summary>
        /// The field and property are named Merciful, while the region title names two abilities.
        /// This single flag covers both, and MercifulPct below is its number.
        /// </summary>
        private bool _Merciful;

        [Setting]
        [DefaultValue(true)]
        public bool Merciful
        {
            get { return _Merciful; }
            set
            {
                if (_Merciful != value)
                {
                    _Merciful = value;
                    NotifyPropertyChanged(() => Merciful);
                }
            }
        }
        #endregion

        #region The Blooming / Spring Storm %
        /// <summary>
        /// The default is 50. The value is a plain int with no range check, so 0, negatives and
        /// values over 100 are all stored as given. The field reads 0 until the default is applied.
        /// </summary>
        private int _MercifulPct;

        [Setting]
        [DefaultValue(50)]
        public int MercifulPct
        {
            get { return _MercifulPct; }
            set
            {
                if (_MercifulPct != value)
                {
                    _MercifulPct = value;
                    NotifyPropertyChanged(() => MercifulPct);
                }
            }
        }
        #endregion

        #region Opener
        /// <summary>
        /// Opener and Potion default to false here, as they do in the caster model.
        /// </summary>
        private bool _Opener;

        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get { return _Opener; }
            set
            {
                if (_Opener != value)
                {
                    _Opener = value;
                    NotifyPropertyChanged(() => Opener);
                }
            }
        }
        #endregion

        #region Potion
        /// <summary>
        /// Potion and PotionStep are separate fields, so switching Potion off keeps the stored step
        /// number unchanged.
        /// </summary>
        private bool _Potion;

        [Setting]
        [DefaultValue(false)]
        public bool Potion
        {
            get { return _Potion; }
            set
            {
                if (_Potion != value)
                {
                    _Potion = value;
                    NotifyPropertyChanged(() => Potion);
                }
            }
        }
        #endregion

        #region Potion At (Step)
        /// <summary>
        /// The default of 0 matches the field's initial value. Unlike the other int values here,
        /// writing 0 to a fresh instance changes nothing and raises no notification.
        /// </summary>
        private int _PotionStep;

        [Setting]
        [DefaultValue(0)]
        public int PotionStep
        {
            get { return _PotionStep; }
            set
            {
                if (_PotionStep != value)
                {
                    _PotionStep = value;
                    // As in every setter, the notification runs only after the field holds the new
                    // value, so listeners read the updated step.
                    NotifyPropertyChanged(() => PotionStep);
                }
            }
        }
        #endregion
    }
}
