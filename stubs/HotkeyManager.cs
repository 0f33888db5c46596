/* Stand-in for the bot host's ff14bot.Managers.HotkeyManager: keeps hotkey registrations; Press runs the matching callback. */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

namespace ff14bot.Managers
{
    public static class HotkeyManager
    {
        public static List<Hotkey> RegisteredHotkeys { get; set; } = new List<Hotkey>();

        public static Hotkey Register(string name, Keys key, ModifierKeys modifiers, Action<Hotkey> callback)
        {
            Unregister(name);
            var hotkey = new Hotkey { Name = name, Key = key, ModifierKeys = modifiers, Callback = callback };
            RegisteredHotkeys.Add(hotkey);
            return hotkey;
        }

        public static void Unregister(string name) => RegisteredHotkeys.RemoveAll(h => h.Name == name);

        public static bool Press(Keys key, ModifierKeys modifiers)
        {
            var hotkey = RegisteredHotkeys.FirstOrDefault(h => h.Key == key && h.ModifierKeys == modifiers);
            if (hotkey == null) return false;
            hotkey.Callback?.Invoke(hotkey);
            return true;
        }
    }

    public class Hotkey
    {
        public string Name { get; set; }
        public Keys Key { get; set; }
        public ModifierKeys ModifierKeys { get; set; }
        public Action<Hotkey> Callback { get; set; }
    }
}
