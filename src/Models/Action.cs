/*
 * An action offered in an opener's search list; adding it to the opener copies these four values
 * into an OpenerSpellInfo.
 */
namespace MelmeVan.Models
{
    public class Action
    {
        public uint Id { get; }
        public string Name { get; }
        public bool IsPet { get; }
        public bool IsItem { get; }

        public Action(uint id, string name) : this(id, name, false, false)
        {
        }

        /// <summary>
        /// Some callers pass a fifth value (always 0); nothing reads it, so it is not kept.
        /// </summary>
        public Action(uint id, string name, bool isPet, bool isItem, int unused = 0)
        {
            Id = id;
            Name = name;
            IsPet = isPet;
            IsItem = isItem;
        }
    }
}
