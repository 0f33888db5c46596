/*
 * The routine's general options: where the settings window opens, the custom enemy count for
 * area attacks, and whether tanks leave their stance alone before combat.
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Helpers;

namespace MelmeVan.Models
{
    public class BasisSettingsModel : JsonSettings
    {
        public static BasisSettingsModel Instance { get; set; } = new BasisSettingsModel();

        private BasisSettingsModel() : base(CharacterSettingsDirectory + "/MelmeVan/BasisSettingsModel.json")
        {
        }

        private double windowLeft;
        private double windowTop;
        private bool customAoE;
        private int customAoECount;
        private bool tPosture;

        [Setting]
        [DefaultValue(100d)]
        public double WindowLeft { get { return windowLeft; } set { if (windowLeft == value) { return; } windowLeft = value; OnPropertyChanged(nameof(WindowLeft)); } }

        [Setting]
        [DefaultValue(100d)]
        public double WindowTop { get { return windowTop; } set { if (windowTop == value) { return; } windowTop = value; OnPropertyChanged(nameof(WindowTop)); } }

        /// <summary>
        /// When on, CustomAoECount replaces the rotations' own enemy count for area attacks.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool CustomAoE { get { return customAoE; } set { if (customAoE == value) { return; } customAoE = value; OnPropertyChanged(nameof(CustomAoE)); } }

        [Setting]
        [DefaultValue(3)]
        public int CustomAoECount { get { return customAoECount; } set { if (customAoECount == value) { return; } customAoECount = value; OnPropertyChanged(nameof(CustomAoECount)); } }

        /// <summary>
        /// When on, tanks don't set their stance before combat.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool TPosture { get { return tPosture; } set { if (tPosture == value) { return; } tPosture = value; OnPropertyChanged(nameof(TPosture)); } }
    }
}
