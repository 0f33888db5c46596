/*
 * The Bard settings file; the job holds no options of its own.
 */
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    public class BardModel : RangedSettings, IRoutineSettings
    {
        public static BardModel Instance { get; set; } = new BardModel();

        private BardModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/BardModel.json")
        {
        }
    }
}
