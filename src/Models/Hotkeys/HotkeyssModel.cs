using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using ff14bot.Helpers;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Windows.Input;

namespace MelmeVan.Models.Hotkeys
{
    public class HotkeyssModel : JsonSettings, INotifyPropertyChanged
    {

        public static HotkeyssModel Instance { get; set; } = new HotkeyssModel();

        private HotkeyssModel() : base(CharacterSettingsDirectory + "/MelmeVan/HotkeyssModel.json")
        {
        }
        #region 模式
        private Modes rotationMode;
        [Setting]
        [DefaultValue(Modes.自主判断)]
        public Modes RotationMode
        {
            get => rotationMode;
            set
            {
                if (rotationMode == value)
                    return;
                rotationMode = value;
                OnPropertyChanged(nameof(RotationMode));
            }
        }

        private Keys rotationKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys RotationKey
        {
            get => rotationKey;
            set
            {
                if (rotationKey == value)
                    return;
                rotationKey = value;
                OnPropertyChanged(nameof(RotationKey));
            }
        }

        private ModifierKeys rotationMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys RotationMKey
        {
            get => rotationMKey;
            set
            {
                if (rotationMKey == value)
                    return;
                rotationMKey = value;
                OnPropertyChanged(nameof(RotationMKey));
            }
        }
        #endregion
        #region 模式
        private CooldownModes cooldownMode;
        [Setting]
        [DefaultValue(CooldownModes.开启)]
        public CooldownModes CooldownMode
        {
            get => cooldownMode;
            set
            {
                if (cooldownMode == value)
                    return;
                cooldownMode = value;
                OnPropertyChanged(nameof(CooldownMode));
            }
        }

        private Keys cooldownKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys CooldownKey
        {
            get => cooldownKey;
            set
            {
                if (cooldownKey == value)
                    return;
                cooldownKey = value;
                OnPropertyChanged(nameof(CooldownKey));
            }
        }

        private ModifierKeys cooldownMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys CooldownMKey
        {
            get => cooldownMKey;
            set
            {
                if (cooldownMKey == value)
                    return;
                cooldownMKey = value;
                OnPropertyChanged(nameof(CooldownMKey));
            }
        }
        #endregion
        #region 模式
        private FlareModes flareMode;
        [Setting]
        [DefaultValue(FlareModes.爆发开启)]
        public FlareModes FlareMode
        {
            get => flareMode;
            set
            {
                if (flareMode == value)
                    return;
                flareMode = value;
                OnPropertyChanged(nameof(FlareMode));
            }
        }

        private Keys flareKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys FlareKey
        {
            get => flareKey;
            set
            {
                if (flareKey == value)
                    return;
                flareKey = value;
                OnPropertyChanged(nameof(FlareKey));
            }
        }

        private ModifierKeys flareMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys FlareMKey
        {
            get => flareMKey;
            set
            {
                if (flareMKey == value)
                    return;
                flareMKey = value;
                OnPropertyChanged(nameof(FlareMKey));
            }
        }
        #endregion
        #region 模式
        private AutoFlareModes autoFlare;
        [Setting]
        [DefaultValue(AutoFlareModes.自动)]
        public AutoFlareModes AutoFlare
        {
            get => autoFlare;
            set
            {
                if (autoFlare == value)
                    return;
                autoFlare = value;
                OnPropertyChanged(nameof(AutoFlare));
            }
        }

        private Keys autoFlareKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys AutoFlareKey
        {
            get => autoFlareKey;
            set
            {
                if (autoFlareKey == value)
                    return;
                autoFlareKey = value;
                OnPropertyChanged(nameof(AutoFlareKey));
            }
        }

        private ModifierKeys autoFlareMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys AutoFlareMKey
        {
            get => autoFlareMKey;
            set
            {
                if (autoFlareMKey == value)
                    return;
                autoFlareMKey = value;
                OnPropertyChanged(nameof(AutoFlareMKey));
            }
        }
        #endregion
        #region 模式
        private AllOpenerModes allOpenerMode;
        [Setting]
        [DefaultValue(AllOpenerModes.关)]
        public AllOpenerModes AllOpenerMode
        {
            get => allOpenerMode;
            set
            {
                if (allOpenerMode == value)
                    return;
                allOpenerMode = value;
                OnPropertyChanged(nameof(AllOpenerMode));
            }
        }

        private Keys allOpenerKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys AllOpenerKey
        {
            get => allOpenerKey;
            set
            {
                if (allOpenerKey == value)
                    return;
                allOpenerKey = value;
                OnPropertyChanged(nameof(AllOpenerKey));
            }
        }

        private ModifierKeys allOpenerMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys AllOpenerMKey
        {
            get => allOpenerMKey;
            set
            {
                if (allOpenerMKey == value)
                    return;
                allOpenerMKey = value;
                OnPropertyChanged(nameof(AllOpenerMKey));
            }
        }
        #endregion
        #region 模式
        private IsBossJudges isBossJudge;
        [Setting]
        [DefaultValue(IsBossJudges.有)]
        public IsBossJudges IsBossJudge
        {
            get => isBossJudge;
            set
            {
                if (isBossJudge == value)
                    return;
                isBossJudge = value;
                OnPropertyChanged(nameof(IsBossJudge));
            }
        }

        private Keys isBossJudgeKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys IsBossJudgeKey
        {
            get => isBossJudgeKey;
            set
            {
                if (isBossJudgeKey == value)
                    return;
                isBossJudgeKey = value;
                OnPropertyChanged(nameof(IsBossJudgeKey));
            }
        }

        private ModifierKeys isBossJudgeMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys IsBossJudgeMKey
        {
            get => isBossJudgeMKey;
            set
            {
                if (isBossJudgeMKey == value)
                    return;
                isBossJudgeMKey = value;
                OnPropertyChanged(nameof(IsBossJudgeMKey));
            }
        }
        #endregion
        #region 模式
        private MeleeRangedAttackSkillsModes meleeRangedAttackSkillsMode;
        [Setting]
        [DefaultValue(MeleeRangedAttackSkillsModes.关)]
        public MeleeRangedAttackSkillsModes MeleeRangedAttackSkillsMode
        {
            get => meleeRangedAttackSkillsMode;
            set
            {
                if (meleeRangedAttackSkillsMode == value)
                    return;
                meleeRangedAttackSkillsMode = value;
                OnPropertyChanged(nameof(MeleeRangedAttackSkillsMode));
            }
        }

        private Keys meleeRangedAttackSkillsKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys MeleeRangedAttackSkillsKey
        {
            get => meleeRangedAttackSkillsKey;
            set
            {
                if (meleeRangedAttackSkillsKey == value)
                    return;
                meleeRangedAttackSkillsKey = value;
                OnPropertyChanged(nameof(MeleeRangedAttackSkillsKey));
            }
        }

        private ModifierKeys meleeRangedAttackSkillsMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys MeleeRangedAttackSkillsMKey
        {
            get => meleeRangedAttackSkillsMKey;
            set
            {
                if (meleeRangedAttackSkillsMKey == value)
                    return;
                meleeRangedAttackSkillsMKey = value;
                OnPropertyChanged(nameof(MeleeRangedAttackSkillsMKey));
            }
        }
        #endregion
        #region 模式
        private TankModes tankMode;
        [Setting]
        [DefaultValue(TankModes.主T模式)]
        public TankModes TankMode
        {
            get => tankMode;
            set
            {
                if (tankMode == value)
                    return;
                tankMode = value;
                OnPropertyChanged(nameof(TankMode));
            }
        }

        private Keys tankKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys TankKey
        {
            get => tankKey;
            set
            {
                if (tankKey == value)
                    return;
                tankKey = value;
                OnPropertyChanged(nameof(TankKey));
            }
        }

        private ModifierKeys tankMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TankMKey
        {
            get => tankMKey;
            set
            {
                if (tankMKey == value)
                    return;
                tankMKey = value;
                OnPropertyChanged(nameof(TankMKey));
            }
        }
        #endregion
        #region 模式
        private TankDefenseModes tankDefenseMode;
        [Setting]
        [DefaultValue(TankDefenseModes.气血比例)]
        public TankDefenseModes TankDefenseMode
        {
            get => tankDefenseMode;
            set
            {
                if (tankDefenseMode == value)
                    return;
                tankDefenseMode = value;
                OnPropertyChanged(nameof(TankDefenseMode));
            }
        }

        private Keys tankDefenseKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys TankDefenseKey
        {
            get => tankDefenseKey;
            set
            {
                if (tankDefenseKey == value)
                    return;
                tankDefenseKey = value;
                OnPropertyChanged(nameof(TankDefenseKey));
            }
        }

        private ModifierKeys tankDefenseMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TankDefenseMKey
        {
            get => tankDefenseMKey;
            set
            {
                if (tankDefenseMKey == value)
                    return;
                tankDefenseMKey = value;
                OnPropertyChanged(nameof(TankDefenseMKey));
            }
        }
        #endregion
        #region 模式
        private TankProvocativeModes tankProvocativeMode;
        [Setting]
        [DefaultValue(TankProvocativeModes.关闭)]
        public TankProvocativeModes TankProvocativeMode
        {
            get => tankProvocativeMode;
            set
            {
                if (tankProvocativeMode == value)
                    return;
                tankProvocativeMode = value;
                OnPropertyChanged(nameof(TankProvocativeMode));
            }
        }

        private Keys tankProvocativeKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys TankProvocativeKey
        {
            get => tankProvocativeKey;
            set
            {
                if (tankProvocativeKey == value)
                    return;
                tankProvocativeKey = value;
                OnPropertyChanged(nameof(TankProvocativeKey));
            }
        }

        private ModifierKeys tankProvocativeMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TankProvocativeMKey
        {
            get => tankProvocativeMKey;
            set
            {
                if (tankProvocativeMKey == value)
                    return;
                tankProvocativeMKey = value;
                OnPropertyChanged(nameof(TankProvocativeMKey));
            }
        }
        #endregion
        #region 模式
        private TankManualModes tankManualMode;
        [Setting]
        [DefaultValue(TankManualModes.自动)]
        public TankManualModes TankManualMode
        {
            get => tankManualMode;
            set
            {
                if (tankManualMode == value)
                    return;
                tankManualMode = value;
                OnPropertyChanged(nameof(TankManualMode));
            }
        }

        private Keys tankManualKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys TankManualKey
        {
            get => tankManualKey;
            set
            {
                if (tankManualKey == value)
                    return;
                tankManualKey = value;
                OnPropertyChanged(nameof(TankManualKey));
            }
        }

        private ModifierKeys tankManualMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TankManualMKey
        {
            get => tankManualMKey;
            set
            {
                if (tankManualMKey == value)
                    return;
                tankManualMKey = value;
                OnPropertyChanged(nameof(TankManualMKey));
            }
        }
        #endregion
        #region 模式
        private HealingModes healingMode;
        [Setting]
        [DefaultValue(HealingModes.零式)]
        public HealingModes HealingMode
        {
            get => healingMode;
            set
            {
                if (healingMode == value)
                    return;
                healingMode = value;
                OnPropertyChanged(nameof(HealingMode));
            }
        }

        private Keys healingKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys HealingKey
        {
            get => healingKey;
            set
            {
                if (healingKey == value)
                    return;
                healingKey = value;
                OnPropertyChanged(nameof(HealingKey));
            }
        }

        private ModifierKeys healingMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys HealingMKey
        {
            get => healingMKey;
            set
            {
                if (healingMKey == value)
                    return;
                healingMKey = value;
                OnPropertyChanged(nameof(HealingMKey));
            }
        }
        #endregion
        #region 模式
        private HealersPositionModes healersPositionMode;
        [Setting]
        [DefaultValue(HealersPositionModes.怪物与自己之间)]
        public HealersPositionModes HealersPositionMode
        {
            get => healersPositionMode;
            set
            {
                if (healersPositionMode == value)
                    return;
                healersPositionMode = value;
                OnPropertyChanged(nameof(HealersPositionMode));
            }
        }

        private Keys healersPositionKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys HealersPositionKey
        {
            get => healersPositionKey;
            set
            {
                if (healersPositionKey == value)
                    return;
                healersPositionKey = value;
                OnPropertyChanged(nameof(HealersPositionKey));
            }
        }

        private ModifierKeys healersPositionMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys HealersPositionMKey
        {
            get => healersPositionMKey;
            set
            {
                if (healersPositionMKey == value)
                    return;
                healersPositionMKey = value;
                OnPropertyChanged(nameof(HealersPositionMKey));
            }
        }
        #endregion
        #region 模式
        private HealersSwitchModes healersSwitchMode;
        [Setting]
        [DefaultValue(HealersSwitchModes.开启)]
        public HealersSwitchModes HealersSwitchMode
        {
            get => healersSwitchMode;
            set
            {
                if (healersSwitchMode == value)
                    return;
                healersSwitchMode = value;
                OnPropertyChanged(nameof(HealersSwitchMode));
            }
        }

        private Keys healersSwitchKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys HealersSwitchKey
        {
            get => healersSwitchKey;
            set
            {
                if (healersSwitchKey == value)
                    return;
                healersSwitchKey = value;
                OnPropertyChanged(nameof(HealersSwitchKey));
            }
        }

        private ModifierKeys healersSwitchMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys HealersSwitchMKey
        {
            get => healersSwitchMKey;
            set
            {
                if (healersSwitchMKey == value)
                    return;
                healersSwitchMKey = value;
                OnPropertyChanged(nameof(HealersSwitchMKey));
            }
        }
        #endregion
        #region 模式
        private HSAOPModes hsaopMode;
        [Setting]
        [DefaultValue(HSAOPModes.全团)]
        public HSAOPModes HSAOPMode
        {
            get => hsaopMode;
            set
            {
                if (hsaopMode == value)
                    return;
                hsaopMode = value;
                OnPropertyChanged(nameof(HSAOPMode));
            }
        }

        private Keys hsaopKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys HSAOPKey
        {
            get => hsaopKey;
            set
            {
                if (hsaopKey == value)
                    return;
                hsaopKey = value;
                OnPropertyChanged(nameof(HSAOPKey));
            }
        }

        private ModifierKeys hsaopMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys HSAOPMKey
        {
            get => hsaopMKey;
            set
            {
                if (hsaopMKey == value)
                    return;
                hsaopMKey = value;
                OnPropertyChanged(nameof(HSAOPMKey));
            }
        }
        #endregion
        #region 模式
        private HSBModes hsbMode;
        [Setting]
        [DefaultValue(HSBModes.开启)]
        public HSBModes HSBMode
        {
            get => hsbMode;
            set
            {
                if (hsbMode == value)
                    return;
                hsbMode = value;
                OnPropertyChanged(nameof(HSBMode));
            }
        }

        private Keys hsbKey = Keys.None;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys HSBKey
        {
            get => hsbKey;
            set
            {
                if (hsbKey == value)
                    return;
                hsbKey = value;
                OnPropertyChanged(nameof(HSBKey));
            }
        }

        private ModifierKeys hsbMKey = ModifierKeys.None;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys HSBMKey
        {
            get => hsbMKey;
            set
            {
                if (hsbMKey == value)
                    return;
                hsbMKey = value;
                OnPropertyChanged(nameof(HSBMKey));
            }
        }
        #endregion
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

    }
}
