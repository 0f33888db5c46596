/*
 * Holds one character's Gunbreaker routine preferences in a single shared object created on first
 * use of the type. Each ability has an on/off flag, and the defensive abilities pair that flag
 * with an integer threshold, so a routine reads the flag and the threshold as two separate
 * properties. Every setter skips equal values and otherwise stores the value and calls
 * NotifyOfPropertyChange, which is not declared here. Loading and saving go through the
 * TankSettings base, which gets a per-character file path from the private constructor, so callers
 * use only Instance.
 */
using System.Configuration;
using MelmeVan.Models.Roles;
namespace MelmeVan.Models.Jobs
{
    public class GunbreakerModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Each character gets its own GunbreakerModel.json under the character settings directory;
        /// the relative part must stay the same for previously saved values to be found again.
        /// </summary>
        private GunbreakerModel() : base(global::ff14bot.Helpers.JsonSettings.CharacterSettingsDirectory + "/MelmeVan/GunbreakerModel.json")
        {
            // 单例模式需要隐藏该构造函数
        }
        /// <summary>
        /// Built once at type initialization, fixing the path at that moment; the public setter
        /// lets other code replace the instance that every later reader sees.
        /// </summary>
        public static GunbreakerModel Instance { get; set; } = new GunbreakerModel();
        /// <summary>
        /// Fields start at false or 0 by language default; the numbers in the DefaultValue
        /// attributes apply only if the base class reads them.
        /// </summary>
        private bool lightningShot;
        private bool goringBlade;
        private bool holySpirit;
        private bool gnashingFang;
        private bool bowShock;
        private bool fatedCircle;
        private bool roughDivide;
        /// <summary>
        /// Kept apart from roughDivide, so the two can be switched independently.
        /// </summary>
        private bool roughDividePull;
        private bool blastingZone;
        private bool noMercy;
        private bool heartofStone;
        /// <summary>
        /// Each Pct field pairs with the bool just above it; disabling the bool leaves its
        /// threshold stored unchanged.
        /// </summary>
        private int heartofStonePct;
        private bool heartofLight;
        private int heartofLightPct;
        private bool camouflage;
        private int camouflagePct;
        private bool nebula;
        private int nebulaPct;
        private bool superbolide;
        private int superbolidePct;
        private bool aurora;
        private int auroraPct;
        private bool opener;
        private bool potion;
        private int noMercyGF;
        private int noMercyBZ;
        /// <summary>
        /// The ability toggles from here through NoMercy all default to true, so a fresh profile
        /// starts with every one switched on.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool LightningShot
        { get { return lightningShot; } set { if (lightningShot == value) { return; } lightningShot = value; NotifyOfPropertyChange(() => LightningShot); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool GoringBlade
        { get { return goringBlade; } set { if (goringBlade == value) { return; } goringBlade = value; NotifyOfPropertyChange(() => GoringBlade); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool HolySpirit
        { get { return holySpirit; } set { if (holySpirit == value) { return; } holySpirit = value; NotifyOfPropertyChange(() => HolySpirit); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool GnashingFang
        { get { return gnashingFang; } set { if (gnashingFang == value) { return; } gnashingFang = value; NotifyOfPropertyChange(() => GnashingFang); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool BowShock
        { get { return bowShock; } set { if (bowShock == value) { return; } bowShock = value; NotifyOfPropertyChange(() => BowShock); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool FatedCircle
        { get { return fatedCircle; } set { if (fatedCircle == value) { return; } fatedCircle = value; NotifyOfPropertyChange(() => FatedCircle); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool RoughDivide
        { get { return roughDivide; } set { if (roughDivide == value) { return; } roughDivide = value; NotifyOfPropertyChange(() => RoughDivide); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool RoughDividePull
        { get { return roughDividePull; } set { if (roughDividePull == value) { return; } roughDividePull = value; NotifyOfPropertyChange(() => RoughDividePull); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool BlastingZone
        { get { return blastingZone; } set { if (blastingZone == value) { return; } blastingZone = value; NotifyOfPropertyChange(() => BlastingZone); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool NoMercy
        { get { return noMercy; } set { if (noMercy == value) { return; } noMercy = value; NotifyOfPropertyChange(() => NoMercy); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool HeartofStone
        { get { return heartofStone; } set { if (heartofStone == value) { return; } heartofStone = value; NotifyOfPropertyChange(() => HeartofStone); } }
        /// <summary>
        /// Defaults to 70. The setter accepts any int without clamping, so a value such as -5 or
        /// 150 is stored and saved as given; any range check is left to the caller.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(70)]
        public int HeartofStonePct
        { get { return heartofStonePct; } set { if (heartofStonePct == value) { return; } heartofStonePct = value; NotifyOfPropertyChange(() => HeartofStonePct); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool HeartofLight
        { get { return heartofLight; } set { if (heartofLight == value) { return; } heartofLight = value; NotifyOfPropertyChange(() => HeartofLight); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(70)]
        public int HeartofLightPct
        { get { return heartofLightPct; } set { if (heartofLightPct == value) { return; } heartofLightPct = value; NotifyOfPropertyChange(() => HeartofLightPct); } }
        //伪装
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Camouflage
        { get { return camouflage; } set { if (camouflage == value) { return; } camouflage = value; NotifyOfPropertyChange(() => Camouflage); } }
        /// <summary>
        /// Defaults to 60, the same as NebulaPct; the two are still stored and notified separately.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(60)]
        public int CamouflagePct
        { get { return camouflagePct; } set { if (camouflagePct == value) { return; } camouflagePct = value; NotifyOfPropertyChange(() => CamouflagePct); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Nebula
        { get { return nebula; } set { if (nebula == value) { return; } nebula = value; NotifyOfPropertyChange(() => Nebula); } }
        /// <summary>
        /// Defaults to 60; like every threshold here it has no bounds check.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(60)]
        public int NebulaPct
        { get { return nebulaPct; } set { if (nebulaPct == value) { return; } nebulaPct = value; NotifyOfPropertyChange(() => NebulaPct); } }
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Superbolide
        { get { return superbolide; } set { if (superbolide == value) { return; } superbolide = value; NotifyOfPropertyChange(() => Superbolide); } }
        /// <summary>
        /// Defaults to 10, the lowest threshold default in this class; the others are 70, 60 and
        /// 50.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(10)]
        public int SuperbolidePct
        { get { return superbolidePct; } set { if (superbolidePct == value) { return; } superbolidePct = value; NotifyOfPropertyChange(() => SuperbolidePct); } }
        //极光环
        [Setting]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool Aurora
        { get { return aurora; } set { if (aurora == value) { return; } aurora = value; NotifyOfPropertyChange(() => Aurora); } }
        /// <summary>
        /// Defaults to 50, between the 60 defaults above and the 10 of SuperbolidePct.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(50)]
        public int AuroraPct
        { get { return auroraPct; } set { if (auroraPct == value) { return; } auroraPct = value; NotifyOfPropertyChange(() => AuroraPct); } }
        /// <summary>
        /// Opener and Potion default to false, so they start switched off until the user turns them
        /// on.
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
        /// Defaults to 5 and, like NoMercyBZ, accepts any int; the two are independent and neither
        /// is tied to the NoMercy flag by this code.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(5)]
        public int NoMercyGF
        { get { return noMercyGF; } set { if (noMercyGF == value) { return; } noMercyGF = value; NotifyOfPropertyChange(() => NoMercyGF); } }
        /// <summary>
        /// Defaults to 5; assigning 5 again raises no change notification.
        /// </summary>
        [Setting]
        [global::System.ComponentModel.DefaultValue(5)]
        public int NoMercyBZ
        { get { return noMercyBZ; } set { if (noMercyBZ == value) { return; } noMercyBZ = value; NotifyOfPropertyChange(() => NoMercyBZ); } }
    }
}
