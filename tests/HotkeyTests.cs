/* The mode hotkeys the routine registers, switching and saving the modes. */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using MelmeVan.Example;
using MelmeVan.Models.Hotkeys;
using Xunit;

namespace MelmeVan.Tests
{
    public class HotkeyTests
    {
        private static readonly HotkeyssModel Hk = HotkeyssModel.Instance;

        private static Zero Start(Keys key)
        {
            World.Set(ClassJobType.Gunbreaker);
            HotkeyManager.RegisteredHotkeys.Clear();
            Hk.RotationKey = key;
            var routine = new Zero();
            routine.Initialize();
            return routine;
        }

        private static void Restore(Zero routine)
        {
            routine.ShutDown();
            Hk.RotationKey = Keys.None;
            Hk.RotationMKey = ModifierKeys.None;
            Hk.RotationMode = Modes.自主判断;
            Hk.Save();
        }

        [Fact]
        public void RotationKeyMovesTheModeToTheNextMemberAndSavesIt()
        {
            var routine = Start(Keys.F1);
            try
            {
                Assert.Equal("MelmeVanRotationMode", HotkeyManager.RegisteredHotkeys.Single().Name);
                Assert.True(HotkeyManager.Press(Keys.F1, ModifierKeys.None));
                Assert.Equal(Modes.单体, Hk.RotationMode);
                JsonSettings.CharacterSettingsDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Hk.FilePath));
                Assert.Equal(Modes.单体, ((HotkeyssModel)Activator.CreateInstance(typeof(HotkeyssModel), true)).RotationMode);
                HotkeyManager.Press(Keys.F1, ModifierKeys.None);
                HotkeyManager.Press(Keys.F1, ModifierKeys.None);
                Assert.Equal(Modes.自主判断, Hk.RotationMode);
            }
            finally
            {
                Restore(routine);
            }
        }

        [Fact]
        public void ChangedKeyIsRegisteredAgainAndShutDownUnregisters()
        {
            var routine = Start(Keys.F1);
            try
            {
                Hk.RotationKey = Keys.F2;
                Hk.RotationMKey = ModifierKeys.Control;
                Assert.False(HotkeyManager.Press(Keys.F1, ModifierKeys.None));
                Assert.False(HotkeyManager.Press(Keys.F2, ModifierKeys.None));
                Assert.True(HotkeyManager.Press(Keys.F2, ModifierKeys.Control));
                Assert.Equal(Modes.单体, Hk.RotationMode);
                Hk.RotationKey = Keys.None;
                Assert.Empty(HotkeyManager.RegisteredHotkeys);
                Hk.RotationKey = Keys.F3;
                routine.ShutDown();
                Assert.Empty(HotkeyManager.RegisteredHotkeys);
                Hk.RotationKey = Keys.F4;
                Assert.Empty(HotkeyManager.RegisteredHotkeys);
            }
            finally
            {
                Restore(routine);
            }
        }
    }
}
