/* Stand-in for the bot host's ff14bot.Helpers.JsonSettings: [Setting] properties get their [DefaultValue], then load from and save to a JSON file. */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ff14bot.Helpers
{
    public class JsonSettings : INotifyPropertyChanged
    {
        private static string _characterSettingsDirectory;

        public static string CharacterSettingsDirectory
        {
            get => _characterSettingsDirectory ?? Path.Combine(Environment.CurrentDirectory, "Settings", Core.Player?.Name ?? "Character");
            set => _characterSettingsDirectory = value;
        }

        public string FilePath { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public JsonSettings(string path)
        {
            FilePath = path;
            var text = File.Exists(path) ? File.ReadAllText(path) : null;
            foreach (var p in SettingProperties())
            {
                var dv = p.GetCustomAttribute<DefaultValueAttribute>();
                if (dv != null) p.SetValue(this, ToType(dv.Value, p.PropertyType));
            }
            if (text == null) return;
            var saved = JObject.Parse(text);
            foreach (var p in SettingProperties())
                if (saved.TryGetValue(p.Name, out var token)) p.SetValue(this, token.ToObject(p.PropertyType));
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(SettingProperties().ToDictionary(p => p.Name, p => p.GetValue(this)), Formatting.Indented));
        }

        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        private IEnumerable<PropertyInfo> SettingProperties() =>
            GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.IsDefined(typeof(SettingAttribute), true));

        private static object ToType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return value is string s ? Enum.Parse(type, s) : Enum.ToObject(type, value);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
