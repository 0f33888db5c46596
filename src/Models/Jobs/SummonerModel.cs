/*
 * The Summoner settings file; the job holds no options of its own.
 */
using ff14bot.Helpers;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    public class SummonerModel : CasterSettings, IRoutineSettings
    {
        public static SummonerModel Instance { get; set; } = new SummonerModel();

        private SummonerModel() : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/SummonerModel.json")
        {
        }
    }
}
