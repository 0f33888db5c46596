/*
 * One step of a job's opener, as the opener list holds it and its JSON file saves it: the action's
 * id and name, and whether it is a pet action or an item.
 */
namespace MelmeVan.Models
{
    public class OpenerSpellInfo
    {
        public uint SpellId { get; set; }
        public string SpellName { get; set; }
        public bool IsPet { get; set; }
        public bool IsItem { get; set; }
    }
}
