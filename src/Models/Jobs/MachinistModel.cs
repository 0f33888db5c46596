/*
 * The Machinist settings file; the job holds no options of its own.
 */
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    public class MachinistModel : RangedSettings, IRoutineSettings
    {
        public static MachinistModel Instance { get; set; } = new MachinistModel();

        private MachinistModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/MachinistModel.json")
        {
        }
    }
}
