/*
 * The melee DPS base; the role holds no options of its own.
 */
namespace MelmeVan.Models.Roles
{
    public abstract class MeleeSettings : RoutineSettings
    {
        protected MeleeSettings(string path) : base(path)
        {
        }
    }
}
