/*
 * The hotkey modes the rotations read, and the hotkeys that switch them: each mode whose key is set
 * is registered with the host, and pressing it moves the mode to the next member of its enum.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Managers;
using MelmeVan.Models.Hotkeys;

namespace MelmeVan
{
    public static class PririnixHotkeyManager
    {
        /// <summary>
        /// The mode properties (RotationMode, AutoFlare, ...). Each has a key and a modifier named
        /// after it without "Mode": RotationKey/RotationMKey, AutoFlareKey/AutoFlareMKey.
        /// </summary>
        private static readonly PropertyInfo[] ModeProperties = typeof(HotkeyssModel).GetProperties().Where(p => p.PropertyType.IsEnum && p.PropertyType.Namespace == typeof(Modes).Namespace).ToArray();

        public static HotkeyssModel Hotkeys => HotkeyssModel.Instance;

        public static void RegisterHotkeys()
        {
            Hotkeys.PropertyChanged -= OnHotkeyChanged;
            Hotkeys.PropertyChanged += OnHotkeyChanged;
            foreach (PropertyInfo mode in ModeProperties) Register(mode);
        }

        public static void UnregisterHotkeys()
        {
            Hotkeys.PropertyChanged -= OnHotkeyChanged;
            foreach (PropertyInfo mode in ModeProperties) HotkeyManager.Unregister("MelmeVan" + mode.Name);
        }

        private static string KeyName(PropertyInfo mode) => mode.Name.EndsWith("Mode") ? mode.Name.Substring(0, mode.Name.Length - 4) : mode.Name;

        private static object Get(string property) => typeof(HotkeyssModel).GetProperty(property).GetValue(Hotkeys);

        private static void Register(PropertyInfo mode)
        {
            string name = "MelmeVan" + mode.Name;
            Keys key = (Keys)Get(KeyName(mode) + "Key");
            if (key == Keys.None) HotkeyManager.Unregister(name);
            else HotkeyManager.Register(name, key, (ModifierKeys)Get(KeyName(mode) + "MKey"), h => Next(mode));
        }

        private static void Next(PropertyInfo mode)
        {
            Array values = Enum.GetValues(mode.PropertyType);
            mode.SetValue(Hotkeys, values.GetValue((Array.IndexOf(values, mode.GetValue(Hotkeys)) + 1) % values.Length));
            Hotkeys.Save();
        }

        private static void OnHotkeyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyInfo mode = ModeProperties.FirstOrDefault(m => e.PropertyName == KeyName(m) + "Key" || e.PropertyName == KeyName(m) + "MKey");
            if (mode != null) Register(mode);
        }
    }
}
