/*
 * The healers' base: the role-wide options the healer rotations read.
 */
using System.ComponentModel;
using System.Configuration;

namespace MelmeVan.Models.Roles
{
    public abstract class HealerSettings : RoutineSettings
    {
        protected HealerSettings(string path) : base(path)
        {
        }

        private bool esuna;
        private bool lucidDreaming;
        private int lucidDreamingPct;

        [Setting]
        [DefaultValue(true)]
        public bool Esuna { get { return esuna; } set { if (esuna == value) { return; } esuna = value; OnPropertyChanged(nameof(Esuna)); } }

        [Setting]
        [DefaultValue(true)]
        public bool LucidDreaming { get { return lucidDreaming; } set { if (lucidDreaming == value) { return; } lucidDreaming = value; OnPropertyChanged(nameof(LucidDreaming)); } }

        /// <summary>
        /// Mana percent below which Lucid Dreaming is cast.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int LucidDreamingPct { get { return lucidDreamingPct; } set { if (lucidDreamingPct == value) { return; } lucidDreamingPct = value; OnPropertyChanged(nameof(LucidDreamingPct)); } }
    }
}
