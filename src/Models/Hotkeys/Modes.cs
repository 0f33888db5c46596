/*
 * The hotkey modes HotkeyssModel holds; the first member of each is its default. A mode's hotkey
 * moves it to the next member, wrapping to the first.
 */
namespace MelmeVan.Models.Hotkeys
{
    public enum Modes { 自主判断, 单体, 群攻 }

    public enum CooldownModes { 开启, 关闭 }

    public enum FlareModes { 爆发开启, 爆发关闭 }

    public enum AutoFlareModes { 自动, 手动 }

    public enum AllOpenerModes { 关, 开 }

    public enum IsBossJudges { 有, 无 }

    public enum MeleeRangedAttackSkillsModes { 关, 开 }

    public enum TankModes { 主T模式, 副T模式, 默认 }

    public enum TankDefenseModes { 气血比例 }

    public enum TankProvocativeModes { 关闭, 开启 }

    public enum TankManualModes { 自动, 手动 }

    public enum HealingModes { 零式, 开启, 关闭 }

    public enum HealersPositionModes { 怪物与自己之间, 当前T, 自己位置 }

    public enum HealersSwitchModes { 开启, 关闭 }

    public enum HSAOPModes { 全团 }

    public enum HSBModes { 开启, 关闭 }
}
