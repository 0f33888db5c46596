/*
 * The caster DPS base; the role holds no options of its own.
 */
namespace MelmeVan.Models.Roles
{
    public abstract class CasterSettings : RoutineSettings
    {
        protected CasterSettings(string path) : base(path)
        {
        }
    }
}
