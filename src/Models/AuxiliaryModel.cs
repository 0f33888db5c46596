/*
 * The helpers' options: the companion and its stance, and the stat potion, health potion and meal
 * to use (by item id). The stat potion's switch is each job model's Potion.
 */
using System.ComponentModel;
using System.Configuration;
using ff14bot.Enums;
using ff14bot.Helpers;

namespace MelmeVan.Models
{
    public class AuxiliaryModel : JsonSettings
    {
        public static AuxiliaryModel Instance { get; set; } = new AuxiliaryModel();

        private AuxiliaryModel() : base(CharacterSettingsDirectory + "/MelmeVan/AuxiliaryModel.json")
        {
        }

        private bool summonChocobo;
        private CompanionStance chocoboStance;
        private int potionId;
        private bool hpPotion;
        private int hpPotionId;
        private int hpPotionPct;
        private bool meal;
        private int mealId;

        [Setting]
        [DefaultValue(false)]
        public bool SummonChocobo { get { return summonChocobo; } set { if (summonChocobo == value) { return; } summonChocobo = value; OnPropertyChanged(nameof(SummonChocobo)); } }

        [Setting]
        [DefaultValue(CompanionStance.Free)]
        public CompanionStance ChocoboStance { get { return chocoboStance; } set { if (chocoboStance == value) { return; } chocoboStance = value; OnPropertyChanged(nameof(ChocoboStance)); } }

        /// <summary>
        /// Item ids default to 0, no item; the switches stay off until one is chosen.
        /// </summary>
        [Setting]
        [DefaultValue(0)]
        public int PotionId { get { return potionId; } set { if (potionId == value) { return; } potionId = value; OnPropertyChanged(nameof(PotionId)); } }

        [Setting]
        [DefaultValue(false)]
        public bool HpPotion { get { return hpPotion; } set { if (hpPotion == value) { return; } hpPotion = value; OnPropertyChanged(nameof(HpPotion)); } }

        [Setting]
        [DefaultValue(0)]
        public int HpPotionId { get { return hpPotionId; } set { if (hpPotionId == value) { return; } hpPotionId = value; OnPropertyChanged(nameof(HpPotionId)); } }

        /// <summary>
        /// Health percent below which the health potion is used.
        /// </summary>
        [Setting]
        [DefaultValue(30)]
        public int HpPotionPct { get { return hpPotionPct; } set { if (hpPotionPct == value) { return; } hpPotionPct = value; OnPropertyChanged(nameof(HpPotionPct)); } }

        [Setting]
        [DefaultValue(false)]
        public bool Meal { get { return meal; } set { if (meal == value) { return; } meal = value; OnPropertyChanged(nameof(Meal)); } }

        [Setting]
        [DefaultValue(0)]
        public int MealId { get { return mealId; } set { if (mealId == value) { return; } mealId = value; OnPropertyChanged(nameof(MealId)); } }
    }
}
