/*
 * Holds one character's ninja routine options as bindable properties: an on/off switch per
 * ability, one integer threshold, opener, potion and reminder flags, and a selector plus key
 * combination for one choice. Every property follows the same pattern. A private field holds the
 * value and the getter returns it. The setter returns early when the value is unchanged; otherwise
 * it stores the value and raises a change notification through the inherited
 * NotifyPropertyChanged. The private constructor hands the file path to MeleeSettings, and callers
 * reach the data through the static Instance.
 */
using Clio.Utilities;
using ff14bot.Helpers;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Input;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// Inheriting MeleeSettings and implementing IRoutineSettings lets the same object be passed to
    /// code that expects either type.
    /// </summary>
    public class NinjaModel : MeleeSettings, IRoutineSettings
    {
        /// <summary>
        /// These private fields hold the live values, and in this class only the matching property
        /// setters write them. As a result, every change passes through the equality check and the
        /// notification.
        /// </summary>
        private bool _ShadowFang;
        private bool _ThrowingDagger;
        private bool _Shukuchi;
        private bool _Mug;
        private bool _TrickAttack;
        private bool _DreamWithin;
        private bool _Assassinate;
        private bool _HellfrogMedium;
        private bool _Bhavacakra;
        private bool _Bunshin;
        private bool _Jugulate;
        private bool _ShadeShift;
        /// <summary>
        /// _ShadeShiftPct is the only integer among the ninja fields. Like the bool fields, it
        /// holds the CLR default, 0, until something assigns it; the [DefaultValue(50)] attribute
        /// below does not set it.
        /// </summary>
        private int _ShadeShiftPct;
        private bool _Kassatsu;
        private bool _TenChiJin;
        private bool _Meisui;
        private bool _Fuma;
        private bool _Katon;
        private bool _Raiton;
        private bool _Hyoton;
        private bool _Huton;
        private bool _Doton;
        private bool _Suiton;
        private bool _GokaMekkyaku;
        private bool _HyoshoRanryu;
        private bool _Opener;
        private bool _Potion;
        private bool _RemindVS;
        private bool _RemindText;
        private bool _OpenerUseHuton;
        private bool _OpenerUseHide;
        private bool _OpenerUseShukuchi;
        /// <summary>
        /// The choice enum and the two key fields are kept as three separate settings, each with
        /// its own setter, so changing one never alters the other two.
        /// </summary>
        private NinjaTenChiJinChooses _TenChiJinChoose;
        /// <summary>
        /// Keys comes from Windows Forms, while ModifierKeys below comes from WPF's
        /// System.Windows.Input, so the main key and its modifiers are stored in two different enum
        /// types.
        /// </summary>
        private Keys _TenChiJinChooseKey;
        private ModifierKeys _TenChiJinChooseMKey;

        /// <summary>
        /// The static initializer runs when the type is first used. The file path is therefore
        /// built at that moment, and the character directory value at that time decides which file
        /// this object is tied to. The setter is public, so code may swap in another object, and
        /// later readers of Instance then see the replacement.
        /// </summary>
        public static NinjaModel Instance { get; set; } = new NinjaModel();

        /// <summary>
        /// Because the constructor is private, the initializer of Instance is the only place in
        /// this class that creates an object.
        /// </summary>
        private NinjaModel() : base($"{JsonSettings.CharacterSettingsDirectory}/MelmeVan/NinjaModel.json") { }

        /// <summary>
        /// DefaultValue is metadata only: declaring true here does not assign _ShadowFang, which
        /// stays false until a value is set through the property.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool ShadowFang
        {
            get => _ShadowFang;
            set
            {
                // Returning early on an equal value means assigning the current state raises no
                // PropertyChanged. A bound control that writes its own value back therefore does
                // not start another round of notifications.
                if (_ShadowFang == value)
                {
                    return;
                }
                _ShadowFang = value;
                // The lambda refers to the property itself rather than a string literal, so the
                // compiler checks the name, and renaming the property carries over to the
                // notification.
                NotifyPropertyChanged(() => ShadowFang);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool ThrowingDagger
        {
            get => _ThrowingDagger;
            set
            {
                if (_ThrowingDagger == value)
                {
                    return;
                }
                _ThrowingDagger = value;
                NotifyPropertyChanged(() => ThrowingDagger);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Shukuchi
        {
            // Getters do no work beyond reading the field, so reading a setting is cheap and never
            // raises a notification.
            get => _Shukuchi;
            set
            {
                if (_Shukuchi == value)
                {
                    return;
                }
                // The field is assigned before the notification, so any handler that reacts to the
                // change and reads Shukuchi already sees the new value.
                _Shukuchi = value;
                NotifyPropertyChanged(() => Shukuchi);
            }
        }
        [Setting]
        [DefaultValue(true)]
        public bool Mug
        {
            get => _Mug;
            set
            {
                if (_Mug == value)
                {
                    return;
                }
                _Mug = value;
                NotifyPropertyChanged(() => Mug);
            }
        }

        [Setting]
        [DefaultValue(true)]

        public bool TrickAttack
        {
            get => _TrickAttack;
            set
            {
                if (_TrickAttack == value)
                {
                    return;
                }
                _TrickAttack = value;
                NotifyPropertyChanged(() => TrickAttack);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool DreamWithin
        {
            get => _DreamWithin;
            set
            {
                if (_DreamWithin == value)
                {
                    return;
                }
                _DreamWithin = value;
                NotifyPropertyChanged(() => DreamWithin);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Assassinate
        {
            get => _Assassinate;
            set
            {
                if (_Assassinate == value)
                {
                    return;
                }
                _Assassinate = value;
                NotifyPropertyChanged(() => Assassinate);
            }
        }
        [Setting]
        [DefaultValue(true)]
        public bool HellfrogMedium
        {
            get => _HellfrogMedium;
            set
            {
                if (_HellfrogMedium == value)
                {
                    return;
                }
                _HellfrogMedium = value;
                NotifyPropertyChanged(() => HellfrogMedium);
            }
        }

        [Setting]

        [DefaultValue(true)]
        public bool Bhavacakra
        {
            get => _Bhavacakra;
            set
            {
                if (_Bhavacakra == value)
                {
                    return;
                }
                _Bhavacakra = value;
                NotifyPropertyChanged(() => Bhavacakra);
            }
        }
        [Setting]

        [DefaultValue(true)]
        public bool Bunshin
        {
            get => _Bunshin;
            set
            {
                if (_Bunshin == value)
                {
                    return;
                }
                _Bunshin = value;
                NotifyPropertyChanged(() => Bunshin);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Jugulate
        {
            get => _Jugulate;
            set
            {
                if (_Jugulate == value)
                {
                    return;
                }
                _Jugulate = value;
                NotifyPropertyChanged(() => Jugulate);
            }
        }
        [Setting]
        [DefaultValue(true)]
        public bool ShadeShift
        {
            get => _ShadeShift;
            set
            {
                if (_ShadeShift == value)
                {
                    return;
                }
                _ShadeShift = value;
                NotifyPropertyChanged(() => ShadeShift);
            }
        }

        /// <summary>
        /// The setter accepts any int. For example, assigning 150 stores 150 and notifies, and
        /// assigning -5 does the same; nothing here limits the value to 0–100.
        /// </summary>
        [Setting]
        [DefaultValue(50)]
        public int ShadeShiftPct
        {
            get => _ShadeShiftPct;
            set
            {
                // The comparison is on int values, so setting 50 when the field already holds 50
                // does nothing, while 50 → 49 stores the new value and notifies.
                if (_ShadeShiftPct == value)
                {
                    return;
                }
                _ShadeShiftPct = value;
                NotifyPropertyChanged(() => ShadeShiftPct);
            }
        }

        [Setting]
        [DefaultValue(true)]

        public bool Kassatsu
        {
            get => _Kassatsu;
            set
            {
                if (_Kassatsu == value)
                {
                    return;
                }
                _Kassatsu = value;
                NotifyPropertyChanged(() => Kassatsu);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool TenChiJin
        {
            get => _TenChiJin;
            set
            {
                if (_TenChiJin == value)
                {
                    return;
                }
                // The same early return applies to every switch: toggling true to false and back
                // raises two notifications, but setting true twice in a row raises only one.
                _TenChiJin = value;
                NotifyPropertyChanged(() => TenChiJin);
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Meisui
        {
            get => _Meisui;
            set
            {
                if (_Meisui == value)
                {
                    return;
                }
                _Meisui = value;
                NotifyPropertyChanged(() => Meisui);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool Fuma
        {
            get => _Fuma;
            set
            {
                if (_Fuma == value)
                {
                    return;
                }
                _Fuma = value;
                NotifyPropertyChanged(() => Fuma);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool Katon
        {
            get => _Katon;
            set
            {
                if (_Katon == value)
                {
                    return;
                }
                _Katon = value;
                NotifyPropertyChanged(() => Katon);
            }
        }

        [Setting]
        [DefaultValue(true)]

        public bool Raiton
        {
            get => _Raiton;
            set
            {
                if (_Raiton == value)
                {
                    return;
                }
                _Raiton = value;
                NotifyPropertyChanged(() => Raiton);
            }
        }
        /// <summary>
        /// Unlike the other ninjutsu switches around it, Hyoton declares false as its default.
        /// </summary>
        [Setting]
        [DefaultValue(false)]

        public bool Hyoton
        {
            get => _Hyoton;
            set
            {
                if (_Hyoton == value)
                {
                    return;
                }
                _Hyoton = value;
                NotifyPropertyChanged(() => Hyoton);
            }
        }

        [Setting]
        [DefaultValue(true)]

        public bool Huton
        {
            get => _Huton;
            set
            {
                if (_Huton == value)
                {
                    return;
                }
                _Huton = value;
                NotifyPropertyChanged(() => Huton);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool Doton
        {
            get => _Doton;
            set
            {
                if (_Doton == value)
                {
                    return;
                }
                _Doton = value;
                NotifyPropertyChanged(() => Doton);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool Suiton
        {
            get => _Suiton;
            set
            {
                if (_Suiton == value)
                {
                    return;
                }
                _Suiton = value;
                NotifyPropertyChanged(() => Suiton);
            }
        }
        [Setting]
        [DefaultValue(true)]

        public bool GokaMekkyaku
        {
            get => _GokaMekkyaku;
            set
            {
                if (_GokaMekkyaku == value)
                {
                    return;
                }
                _GokaMekkyaku = value;
                NotifyPropertyChanged(() => GokaMekkyaku);
            }
        }

        [Setting]
        [DefaultValue(true)]

        public bool HyoshoRanryu
        {
            get => _HyoshoRanryu;
            set
            {
                if (_HyoshoRanryu == value)
                {
                    return;
                }
                _HyoshoRanryu = value;
                NotifyPropertyChanged(() => HyoshoRanryu);
            }
        }

        /// <summary>
        /// Opener and the three OpenerUse switches further down all declare false. Each is a
        /// separate flag, so turning Opener on does not turn any of them on.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get => _Opener;
            set
            {
                if (_Opener == value)
                {
                    return;
                }
                _Opener = value;
                NotifyPropertyChanged(() => Opener);
            }
        }

        /// <summary>
        /// Potion declares false, like Opener.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Potion
        {
            get => _Potion;
            set
            {
                if (_Potion == value)
                {
                    return;
                }
                _Potion = value;
                NotifyPropertyChanged(() => Potion);
            }
        }

        /// <summary>
        /// RemindVS and RemindText are independent flags, so either, both or neither can be on at
        /// once.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool RemindVS
        {
            get => _RemindVS;
            set
            {
                if (_RemindVS == value)
                {
                    return;
                }
                _RemindVS = value;
                NotifyPropertyChanged(() => RemindVS);
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool RemindText
        {
            get => _RemindText;
            set
            {
                if (_RemindText == value)
                {
                    return;
                }
                _RemindText = value;
                NotifyPropertyChanged(() => RemindText);
            }
        }

        /// <summary>
        /// OpenerUseHuton, OpenerUseHide and OpenerUseShukuchi are separate from the Huton and
        /// Shukuchi ability switches above, so each pair can hold different values.
        /// </summary>
        [Setting]
        [DefaultValue(false)]

        public bool OpenerUseHuton
        {
            get => _OpenerUseHuton;
            set
            {
                if (_OpenerUseHuton == value)
                {
                    return;
                }
                _OpenerUseHuton = value;
                NotifyPropertyChanged(() => OpenerUseHuton);
            }
        }
        [Setting]
        [DefaultValue(false)]
        public bool OpenerUseHide
        {
            get => _OpenerUseHide;
            set
            {
                if (_OpenerUseHide == value)
                {
                    return;
                }
                _OpenerUseHide = value;
                NotifyPropertyChanged(() => OpenerUseHide);
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool OpenerUseShukuchi
        {
            get => _OpenerUseShukuchi;
            set
            {
                if (_OpenerUseShukuchi == value)
                {
                    return;
                }
                _OpenerUseShukuchi = value;
                NotifyPropertyChanged(() => OpenerUseShukuchi);
            }
        }
        /// <summary>
        /// The default names the enum member 默认循环 directly. Attribute arguments must be
        /// compile-time constants, and an enum member qualifies.
        /// </summary>
        [Setting]
        [DefaultValue(NinjaTenChiJinChooses.默认循环)]
        public NinjaTenChiJinChooses TenChiJinChoose
        {
            get => _TenChiJinChoose;
            set
            {
                // Enum values compare by their underlying number, so reassigning the current
                // member is ignored like any other unchanged value.
                if (_TenChiJinChoose == value)
                {
                    return;
                }
                _TenChiJinChoose = value;
                NotifyPropertyChanged(() => TenChiJinChoose);
            }
        }

        /// <summary>
        /// The declared default is Keys.None, the zero member of the Windows Forms key enum.
        /// </summary>
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys TenChiJinChooseKey
        {
            get => _TenChiJinChooseKey;
            set
            {
                if (_TenChiJinChooseKey == value)
                {
                    return;
                }
                _TenChiJinChooseKey = value;
                NotifyPropertyChanged(() => TenChiJinChooseKey);
            }
        }

        /// <summary>
        /// ModifierKeys is a flags enum, so one value can hold several modifiers at once, for
        /// example Control | Shift.
        /// </summary>
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TenChiJinChooseMKey
        {
            get => _TenChiJinChooseMKey;
            set
            {
                // The equality test compares the whole combined value, so changing Control to
                // Control | Alt counts as a change and notifies.
                if (_TenChiJinChooseMKey == value)
                {
                    return;
                }
                _TenChiJinChooseMKey = value;
                NotifyPropertyChanged(() => TenChiJinChooseMKey);
            }
        }
    }
}
