/*
 * Holds one character's Dragoon routine preferences in a single shared object whose file path is
 * fixed when the type is first used. Every property follows one pattern: a private backing field,
 * a [Setting] marker with a declared default, and a setter that returns early on an equal value
 * and otherwise stores it and calls NotifyOfPropertyChange. Loading, saving and the notification
 * call are not declared here; the MeleeSettings base receives the file path through the
 * constructor. Callers reach the object only through Instance, since the constructor is private.
 */
using System.Configuration;
using System.Windows.Input;
using MelmeVan.Models.Roles;
namespace MelmeVan.Models.Jobs
{
    public class DragoonModel : MeleeSettings, IRoutineSettings
    {
        /// <summary>
        /// The path joins the per-character settings directory with a fixed relative name, so each
        /// character gets its own DragoonModel.json; changing the relative part would point later
        /// loads at a different file from the one already saved.
        /// </summary>
        private DragoonModel() : base(global::ff14bot.Helpers.JsonSettings.CharacterSettingsDirectory + "/MelmeVan/DragoonModel.json")
        {
            // 单例模式需要隐藏该构造函数
        }
        /// <summary>
        /// The initializer runs once, when the type is first used, so the path is built from
        /// CharacterSettingsDirectory as it stands at that moment. The setter is public, so other
        /// code can swap in a different instance, and every later reader of Instance then sees that
        /// one.
        /// </summary>
        public static DragoonModel Instance { get; set; } = new DragoonModel();
        /// <summary>
        /// Backing fields start at the language defaults (false, null, the first enum member); the
        /// values in the DefaultValue attributes below take effect only if the base class applies
        /// them.
        /// </summary>
        private DragoonRotationModes rotationMode;
        private global::System.Windows.Forms.Keys rotationKey;
        private global::System.Windows.Input.ModifierKeys rotationMKey;
        private bool piercingTalon;
        private bool jump;
        private bool spineshatterDive;
        private bool dragonfireDive;
        private bool stardiver;
        private bool mirageDive;
        private bool geirskogul;
        private bool nastrond;
        private bool lifeSurge;
        private bool lanceCharge;
        private bool battleLitany;
        private bool bloodOfTheDragon;
        private bool dragonSight;
        private bool opener;
        private bool potion;
        private bool useChooseTeammates;
        private string chooseTeammate;
        /// <summary>
        /// The default is the 开启 member. Like every setter here, assigning the current value
        /// returns before NotifyOfPropertyChange, so a load or a two-way binding that writes back
        /// the same value raises no event.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(DragoonRotationModes.开启)]
        public DragoonRotationModes RotationMode { get { return rotationMode; } set { if (rotationMode == value) { return; } rotationMode = value; NotifyOfPropertyChange(() => RotationMode); } }
        /// <summary>
        /// The key is a Windows Forms Keys value while its modifier below uses the WPF ModifierKeys
        /// enum; both default to None, and the two are stored and notified separately.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(global::System.Windows.Forms.Keys.None)]
        public global::System.Windows.Forms.Keys RotationKey { get { return rotationKey; } set { if (rotationKey == value) { return; } rotationKey = value; NotifyOfPropertyChange(() => RotationKey); } }
        /// <summary>
        /// Changing only the modifier raises a notification for RotationMKey alone, not for
        /// RotationKey.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(ModifierKeys.None)]
        public ModifierKeys RotationMKey { get { return rotationMKey; } set { if (rotationMKey == value) { return; } rotationMKey = value; NotifyOfPropertyChange(() => RotationMKey); } }
        /// <summary>
        /// The ability toggles from here through DragonSight all default to true, so a fresh
        /// profile starts with every one switched on; each is independent and no setter touches
        /// another property.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool PiercingTalon
        { get { return piercingTalon; } set { if (piercingTalon == value) { return; } piercingTalon = value; NotifyOfPropertyChange(() => PiercingTalon); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Jump
        { get { return jump; } set { if (jump == value) { return; } jump = value; NotifyOfPropertyChange(() => Jump); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool SpineshatterDive
        { get { return spineshatterDive; } set { if (spineshatterDive == value) { return; } spineshatterDive = value; NotifyOfPropertyChange(() => SpineshatterDive); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool DragonfireDive
        { get { return dragonfireDive; } set { if (dragonfireDive == value) { return; } dragonfireDive = value; NotifyOfPropertyChange(() => DragonfireDive); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Stardiver
        { get { return stardiver; } set { if (stardiver == value) { return; } stardiver = value; NotifyOfPropertyChange(() => Stardiver); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool MirageDive
        { get { return mirageDive; } set { if (mirageDive == value) { return; } mirageDive = value; NotifyOfPropertyChange(() => MirageDive); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Geirskogul
        { get { return geirskogul; } set { if (geirskogul == value) { return; } geirskogul = value; NotifyOfPropertyChange(() => Geirskogul); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Nastrond
        { get { return nastrond; } set { if (nastrond == value) { return; } nastrond = value; NotifyOfPropertyChange(() => Nastrond); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool LifeSurge
        { get { return lifeSurge; } set { if (lifeSurge == value) { return; } lifeSurge = value; NotifyOfPropertyChange(() => LifeSurge); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool LanceCharge
        { get { return lanceCharge; } set { if (lanceCharge == value) { return; } lanceCharge = value; NotifyOfPropertyChange(() => LanceCharge); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool BattleLitany
        { get { return battleLitany; } set { if (battleLitany == value) { return; } battleLitany = value; NotifyOfPropertyChange(() => BattleLitany); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool BloodOfTheDragon
        { get { return bloodOfTheDragon; } set { if (bloodOfTheDragon == value) { return; } bloodOfTheDragon = value; NotifyOfPropertyChange(() => BloodOfTheDragon); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool DragonSight
        { get { return dragonSight; } set { if (dragonSight == value) { return; } dragonSight = value; NotifyOfPropertyChange(() => DragonSight); } }
        /// <summary>
        /// Opener, Potion and UseChooseTeammates default to false, so these start switched off
        /// until the user turns them on.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool Opener
        { get { return opener; } set { if (opener == value) { return; } opener = value; NotifyOfPropertyChange(() => Opener); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool Potion
        { get { return potion; } set { if (potion == value) { return; } potion = value; NotifyOfPropertyChange(() => Potion); } }
        /// <summary>
        /// This flag and ChooseTeammate are stored independently: turning the flag off leaves the
        /// chosen name saved, and setting a name does not turn the flag on.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool UseChooseTeammates
        { get { return useChooseTeammates; } set { if (useChooseTeammates == value) { return; } useChooseTeammates = value; NotifyOfPropertyChange(() => UseChooseTeammates); } }
        /// <summary>
        /// Defaults to null. The static String.Equals handles null on either side, and the
        /// comparison is ordinal, so changing "Alex" to "alex" counts as a change and notifies,
        /// while null to null does not.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(null)]
        public string ChooseTeammate { get { return chooseTeammate; } set { if (global::System.String.Equals(chooseTeammate, value, global::System.StringComparison.Ordinal)) { return; } chooseTeammate = value; NotifyOfPropertyChange(() => ChooseTeammate); } }
    }
}
