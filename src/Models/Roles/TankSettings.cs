/*
 * The tanks' base: the role-wide options the tank rotations read.
 */
using System.ComponentModel;
using System.Configuration;

namespace MelmeVan.Models.Roles
{
    public abstract class TankSettings : RoutineSettings
    {
        protected TankSettings(string path) : base(path)
        {
        }

        private bool armsLength;
        private int armsLengthPct;
        private bool provoke;
        private bool rampart;
        private int rampartPct;
        private bool shirk;

        [Setting]
        [DefaultValue(true)]
        public bool ArmsLength { get { return armsLength; } set { if (armsLength == value) { return; } armsLength = value; OnPropertyChanged(nameof(ArmsLength)); } }

        /// <summary>
        /// Health percent below which Arm's Length is used.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int ArmsLengthPct { get { return armsLengthPct; } set { if (armsLengthPct == value) { return; } armsLengthPct = value; OnPropertyChanged(nameof(ArmsLengthPct)); } }

        [Setting]
        [DefaultValue(true)]
        public bool Provoke { get { return provoke; } set { if (provoke == value) { return; } provoke = value; OnPropertyChanged(nameof(Provoke)); } }

        [Setting]
        [DefaultValue(true)]
        public bool Rampart { get { return rampart; } set { if (rampart == value) { return; } rampart = value; OnPropertyChanged(nameof(Rampart)); } }

        /// <summary>
        /// Health percent below which Rampart is used.
        /// </summary>
        [Setting]
        [DefaultValue(80)]
        public int RampartPct { get { return rampartPct; } set { if (rampartPct == value) { return; } rampartPct = value; OnPropertyChanged(nameof(RampartPct)); } }

        [Setting]
        [DefaultValue(true)]
        public bool Shirk { get { return shirk; } set { if (shirk == value) { return; } shirk = value; OnPropertyChanged(nameof(Shirk)); } }
    }
}
