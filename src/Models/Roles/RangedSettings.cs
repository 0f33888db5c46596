/*
 * The physical ranged DPS base; the role holds no options of its own.
 */
namespace MelmeVan.Models.Roles
{
    public abstract class RangedSettings : RoutineSettings
    {
        protected RangedSettings(string path) : base(path)
        {
        }
    }
}
