/*
 * The Warrior settings file; the job holds no options of its own.
 */
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    public class WarriorModel : TankSettings, IRoutineSettings
    {
        public static WarriorModel Instance { get; set; } = new WarriorModel();

        private WarriorModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/WarriorModel.json")
        {
        }
    }
}
