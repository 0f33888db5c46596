/*
 * One entry of a boss-skill list (area damage, lasting area damage, death penalty, must-heal,
 * repels): the boss ability's name, as the settings window adds it and the list's JSON file holds it.
 */
namespace MelmeVan.Models
{
    public class BossSpellInfo
    {
        public string SpellName { get; set; }
    }
}
