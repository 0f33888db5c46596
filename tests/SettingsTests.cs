/* Settings models: change notices of each notify style in the role base, save and reload, Scholar's Save(Key). */
using System;
using System.Collections.Generic;
using ff14bot.Enums;
using MelmeVan.Example;
using MelmeVan.Models.Jobs;
using MelmeVan.Models.Roles;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Passing true admits a non-public parameterless constructor; each call builds a separate
    /// instance, so reads from it see only persisted values.
    /// </summary>
    private static T New<T>() => (T)Activator.CreateInstance(typeof(T), true);

    private static List<string> Listen(params RoutineSettings[] models)
    {
        var names = new List<string>();
        // Names append in raise order, so the assertions also check order and count; an extra or
        // missing notice fails them.
        foreach (var m in models) m.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        return names;
    }

    [Fact]
    public void EachNotifyStyleRaisesTheSettingsNameAndSavedValuesReloadWhileOthersKeepDefaults()
    {
        World.Set(ClassJobType.Gunbreaker);
        var ast = New<AstrologianModel>(); var dnc = New<DancerModel>(); var gnb = New<GunbreakerModel>(); var nin = New<NinjaModel>(); var whm = New<WhiteMageModel>();
        var names = Listen(ast, dnc, gnb, nin, whm);
        ast.StopDamagePct = 25; dnc.RisingWindmill = false; gnb.NoMercy = false; nin.ShadowFang = false; whm.StopDamage = false;
        Assert.Equal(new[] { "StopDamagePct", "RisingWindmill", "NoMercy", "ShadowFang", "StopDamage" }, names);
        gnb.Save();
        // A fresh instance after Save must return NoMercy false, while the untouched percentages
        // still read 70 and 80.
        var again = New<GunbreakerModel>();
        Assert.Equal((false, 70, 80), (again.NoMercy, again.HeartofStonePct, again.RampartPct));
    }

    [Fact]
    public void ScholarSettingWritesTheFileAndAnnouncesItsKey()
    {
        World.Set(ClassJobType.Astrologian);
        var sch = New<ScholarModel>();
        var names = Listen(sch);
        sch.PhysickPct = 40;
        Assert.Equal(new[] { "PhysickPct" }, names);
        // No Save precedes this read, so the setter alone must persist 40 for a new instance to
        // see it.
        Assert.Equal(40, New<ScholarModel>().PhysickPct);
    }
}
