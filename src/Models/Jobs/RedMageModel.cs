/*
 * Holds one character's choices for a caster job: on/off flags for single abilities, one int
 * healing threshold, and opener and potion toggles, reached through one shared instance. Every
 * value lives in a private field behind a property. The setter writes the field and then calls the
 * inherited NotifyPropertyChanged, but only when the value really changes. The Setting and
 * DefaultValue attributes carry each property's marker and starting value for the inherited
 * settings code, and the constructor hands that code the JSON file path.
 */
using System.ComponentModel;
using System.Configuration;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// All change notification comes from the inherited NotifyPropertyChanged, because this class
    /// declares no event of its own.
    /// </summary>
    public class RedMageModel : Roles.CasterSettings, IRoutineSettings
    {
        // Singleton
        public static RedMageModel Instance { get; set; } = new RedMageModel();

        /// <summary>
        /// The constructor is private, so only the Instance initializer creates one. The path is
        /// plain concatenation: with a settings directory of X, the base receives
        /// X/MelmeVan/RedMageModel.json.
        /// </summary>
        private RedMageModel()
            : base(ff14bot.Helpers.JsonSettings.CharacterSettingsDirectory + "/MelmeVan/RedMageModel.json")
        {
        }

        #region Enchanted Reprise
        /// <summary>
        /// DefaultValue(true) on the property does not assign this field by itself, so the field
        /// reads false until the default is applied or the property is written.
        /// </summary>
        private bool _EnchantedReprise;

        [Setting]
        [DefaultValue(true)]
        public bool EnchantedReprise
        {
            get { return _EnchantedReprise; }
            set
            {
                // When the value is unchanged, the guard skips both the write and the
                // notification. Bound views hear only real changes, and a two-way binding that
                // assigns back the same value raises nothing.
                if (_EnchantedReprise != value)
                {
                    // The field is written before the notification, so handlers that read the
                    // property back see the new value; swapping these two lines would hand them
                    // the old one.
                    _EnchantedReprise = value;
                    // The lambda refers to the property itself rather than to a name string, so
                    // renaming the property with a refactoring tool keeps this call pointing at
                    // it.
                    NotifyPropertyChanged(() => EnchantedReprise);
                }
            }
        }
        #endregion

        #region Contre Sixte
        private bool _ContreSixte;

        [Setting]
        [DefaultValue(true)]
        public bool ContreSixte
        {
            get { return _ContreSixte; }
            set
            {
                if (_ContreSixte != value)
                {
                    _ContreSixte = value;
                    NotifyPropertyChanged(() => ContreSixte);
                }
            }
        }
        #endregion

        #region Corps-a-corps
        private bool _CorpsACorps;

        /// <summary>
        /// This defaults to false, as do Displacement, Opener and Potion; every other switch in
        /// this class defaults to true.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool CorpsACorps
        {
            get { return _CorpsACorps; }
            set
            {
                if (_CorpsACorps != value)
                {
                    _CorpsACorps = value;
                    NotifyPropertyChanged(() => CorpsACorps);
                }
            }
        }
        #endregion

        #region Displacement
        private bool _Displacement;

        [Setting]
        [DefaultValue(false)]
        public bool Displacement
        {
            get { return _Displacement; }
            set
            {
                if (_Displacement != value)
                {
                    _Displacement = value;
                    NotifyPropertyChanged(() => Displacement);
                }
            }
        }
        #endregion

        #region Engagement
        private bool _Engagement;

        [Setting]
        [DefaultValue(true)]
        public bool Engagement
        {
            get { return _Engagement; }
            set
            {
                if (_Engagement != value)
                {
                    _Engagement = value;
                    NotifyPropertyChanged(() => Engagement);
                }
            }
        }
        #endregion

        #region Acceleration
        private bool _Acceleration;

        [Setting]
        [DefaultValue(true)]
        public bool Acceleration
        {
            get { return _Acceleration; }
            set
            {
                if (_Acceleration != value)
                {
                    _Acceleration = value;
                    NotifyPropertyChanged(() => Acceleration);
                }
            }
        }
        #endregion

        #region Embolden
        private bool _Embolden;

        [Setting]
        [DefaultValue(true)]
        public bool Embolden
        {
            get { return _Embolden; }
            set
            {
                if (_Embolden != value)
                {
                    _Embolden = value;
                    NotifyPropertyChanged(() => Embolden);
                }
            }
        }
        #endregion

        #region Manafication
        private bool _Manafication;

        [Setting]
        [DefaultValue(true)]
        public bool Manafication
        {
            get { return _Manafication; }
            set
            {
                if (_Manafication != value)
                {
                    _Manafication = value;
                    NotifyPropertyChanged(() => Manafication);
                }
            }
        }
        #endregion

        #region Vercure
        /// <summary>
        /// This flag is separate from VercurePct below. Turning it off leaves the stored threshold
        /// unchanged.
        /// </summary>
        private bool _Vercure;

        [Setting]
        [DefaultValue(true)]
        public bool Vercure
        {
            get { return _Vercure; }
            set
            {
                if (_Vercure != value)
                {
                    _Vercure = value;
                    NotifyPropertyChanged(() => Vercure);
                }
            }
        }
        #endregion

        #region Vercure %
        /// <summary>
        /// The setter accepts any int, including negatives or values over 100, and notifies
        /// whenever the value differs. The field reads 0, not 40, until the default is applied or
        /// the property is written.
        /// </summary>
        private int _VercurePct;

        [Setting]
        [DefaultValue(40)]
        public int VercurePct
        {
            get { return _VercurePct; }
            set
            {
                if (_VercurePct != value)
                {
                    _VercurePct = value;
                    NotifyPropertyChanged(() => VercurePct);
                }
            }
        }
        #endregion

        #region Verraise
        private bool _Verraise;

        [Setting]
        [DefaultValue(true)]
        public bool Verraise
        {
            get { return _Verraise; }
            set
            {
                if (_Verraise != value)
                {
                    _Verraise = value;
                    NotifyPropertyChanged(() => Verraise);
                }
            }
        }
        #endregion

        #region Verraise-All
        /// <summary>
        /// Nothing here ties VerraiseAll to Verraise, so either one can be on while the other is
        /// off.
        /// </summary>
        private bool _VerraiseAll;

        [Setting]
        [DefaultValue(true)]
        public bool VerraiseAll
        {
            get { return _VerraiseAll; }
            set
            {
                if (_VerraiseAll != value)
                {
                    _VerraiseAll = value;
                    NotifyPropertyChanged(() => VerraiseAll);
                }
            }
        }
        #endregion

        #region Opener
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
    }
}
