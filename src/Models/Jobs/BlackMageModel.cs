/*
 * Holds the Black Mage routine's options: a switch per ability, the Lucid Dreaming mana
 * threshold, the cycle, and the potion switch (off by default, like the other jobs').
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// Adds the Black Mage options below to the caster settings it inherits; IRoutineSettings has
    /// no members, so implementing it only marks the class as a job's settings model.
    /// </summary>
    public class BlackMageModel : CasterSettings, IRoutineSettings
    {
        /// <summary>
        /// The constructor is private, so this initializer builds the only BlackMageModel. The
        /// public setter can replace it, but only code inside the class can build a replacement.
        /// </summary>
        public static BlackMageModel Instance { get; set; } = new BlackMageModel();

        /// <summary>
        /// The file path is built from CharacterSettingsDirectory when this constructor runs, so it
        /// is fixed once Instance is built. If World.Set changes the folder after that, the
        /// instance already built keeps the old path.
        /// </summary>
        private BlackMageModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/BlackMageModel.json")
        {
        }

        /// <summary>
        /// None of these backing fields has an initializer, so before any value is set they read
        /// false, 0 or the enum's zero member. The defaults the properties declare live only in
        /// their DefaultValue attributes.
        /// </summary>
        private BlackMageCycleMod cycle;
        /// <summary>
        /// Each of the 13 bool switches from here to lucidDreaming declares DefaultValue(true), so
        /// a file with no saved values starts with all of them on; only potion starts off.
        /// </summary>
        private bool openThunder;
        private bool umbralSoulPre;
        private bool enochian;
        private bool thunder;
        private bool foul;
        private bool xenoglossy;
        private bool scathe;
        private bool manafont;
        private bool leyLines;
        private bool sharpcast;
        private bool triplecast;
        private bool swiftcast;
        private bool lucidDreaming;
        /// <summary>
        /// This is a percent of maximum mana, not an amount of mana. With the default 70 and the
        /// example player's 10000 maximum mana, Lucid Dreaming is cast once mana is under 7000.
        /// </summary>
        private int lucidDreamingPct;
        private bool potion;

        /// <summary>
        /// 短 also casts Sharpcast right after Blizzard III.
        /// </summary>
        [Setting]
        [DefaultValue(BlackMageCycleMod.短)]
        public BlackMageCycleMod Cycle { get { return cycle; } set { if (cycle == value) { return; } cycle = value; NotifyPropertyChanged(() => Cycle); } }

        /// <summary>
        /// Casts Thunder III before combat.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool OpenThunder { get { return openThunder; } set { if (openThunder == value) { return; } openThunder = value; NotifyPropertyChanged(() => OpenThunder); } }

        /// <summary>
        /// Each setter here returns early when the value is unchanged, so writing the current value
        /// again raises no change notification. Otherwise it stores the value and notifies, passing
        /// the property as a lambda rather than the nameof string AuxiliaryModel uses.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool UmbralSoulPre { get { return umbralSoulPre; } set { if (umbralSoulPre == value) { return; } umbralSoulPre = value; NotifyPropertyChanged(() => UmbralSoulPre); } }

        [Setting]
        [DefaultValue(true)]
        public bool Enochian { get { return enochian; } set { if (enochian == value) { return; } enochian = value; NotifyPropertyChanged(() => Enochian); } }

        [Setting]
        [DefaultValue(true)]
        public bool Thunder { get { return thunder; } set { if (thunder == value) { return; } thunder = value; NotifyPropertyChanged(() => Thunder); } }

        [Setting]
        [DefaultValue(true)]
        public bool Foul { get { return foul; } set { if (foul == value) { return; } foul = value; NotifyPropertyChanged(() => Foul); } }

        [Setting]
        [DefaultValue(true)]
        public bool Xenoglossy { get { return xenoglossy; } set { if (xenoglossy == value) { return; } xenoglossy = value; NotifyPropertyChanged(() => Xenoglossy); } }

        [Setting]
        [DefaultValue(true)]
        public bool Scathe { get { return scathe; } set { if (scathe == value) { return; } scathe = value; NotifyPropertyChanged(() => Scathe); } }

        [Setting]
        [DefaultValue(true)]
        public bool Manafont { get { return manafont; } set { if (manafont == value) { return; } manafont = value; NotifyPropertyChanged(() => Manafont); } }

        [Setting]
        [DefaultValue(true)]
        public bool LeyLines { get { return leyLines; } set { if (leyLines == value) { return; } leyLines = value; NotifyPropertyChanged(() => LeyLines); } }

        [Setting]
        [DefaultValue(true)]
        public bool Sharpcast { get { return sharpcast; } set { if (sharpcast == value) { return; } sharpcast = value; NotifyPropertyChanged(() => Sharpcast); } }

        [Setting]
        [DefaultValue(true)]
        public bool Triplecast { get { return triplecast; } set { if (triplecast == value) { return; } triplecast = value; NotifyPropertyChanged(() => Triplecast); } }

        [Setting]
        [DefaultValue(true)]
        public bool Swiftcast { get { return swiftcast; } set { if (swiftcast == value) { return; } swiftcast = value; NotifyPropertyChanged(() => Swiftcast); } }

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
        /// This is only the on/off switch; the item to use is AuxiliaryModel.PotionId. That id
        /// defaults to 0, so turning this on by itself still leaves no potion chosen.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Potion { get { return potion; } set { if (potion == value) { return; } potion = value; NotifyPropertyChanged(() => Potion); } }
    }
}
