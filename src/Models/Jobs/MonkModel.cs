/*
 * The Monk settings file; the job holds no options of its own.
 */
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    public class MonkModel : MeleeSettings, IRoutineSettings
    {
        public static MonkModel Instance { get; set; } = new MonkModel();

        private MonkModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/MonkModel.json")
        {
        }
    }
}
