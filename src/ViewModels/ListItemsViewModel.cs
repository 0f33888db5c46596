/*
 * Lists offered by the settings window's pickers: the names of the current party members, read
 * afresh from the party on every access.
 */
using System.Collections.Generic;
using System.Linq;
using ff14bot.Managers;

namespace MelmeVan.ViewModels
{
    public class ListItemsViewModel
    {
        public static ListItemsViewModel Instance { get; set; } = new ListItemsViewModel();

        public List<string> GuiTeammatesList => PartyManager.Members.Select(m => m.Name).ToList();
    }
}
