/*
 * Marks a job's settings model; it has no members.
 */
namespace MelmeVan.Models
{
    public interface IRoutineSettings
    {
    }
}
