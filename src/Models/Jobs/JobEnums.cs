/*
 * The choices the job models offer; each holds only the members the code names (and the other
 * half of a pair).
 */
namespace MelmeVan.Models.Jobs
{
    public enum AstrologianSects
    {
        白昼学派,
        黑夜学派
    }

    public enum ScholarPets
    {
        无
    }

    public enum DancerTurrets
    {
        后
    }

    public enum CastLocations
    {
        Target
    }

    public enum NinjaTenChiJinChooses
    {
        默认循环
    }

    public enum DragoonRotationModes
    {
        开启,
        关闭
    }

    public enum BlackMageCycleMod
    {
        短,
        长
    }
}
