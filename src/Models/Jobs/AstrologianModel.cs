/*
 * Holds the Astrologian routine's options as properties that announce each change. Every property
 * follows one pattern: a private backing field, a getter that returns it, and a setter that
 * returns early on an unchanged value or else stores the value and calls the inherited
 * OnPropertyChanged with the PropertyChangedArgs member named after that property. [Setting] and
 * [DefaultValue] mark each property and record its default, but the fields begin at C# defaults
 * (false, 0, null or the zero enum value) until something assigns them. Only the private
 * constructor creates an instance; it hands the base class a JSON file path, and the result is
 * exposed through the static Instance.
 */
using ff14bot.Helpers;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.CompilerServices;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// 占星術士配置模型
    /// </summary>
    public class AstrologianModel : HealerSettings, IRoutineSettings
    {
        #region 職業傷害限制

        /// <summary>
        /// Backing field for StopDamage. As a bool it starts as false, not the true named in
        /// DefaultValue, because an attribute is metadata and assigns nothing by itself.
        /// </summary>
        private bool stopDamage;
        /// <summary>
        /// The attributes sit on the public property, not on the field, so code that reads settings
        /// by reflection sees the name StopDamage and the default true.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool StopDamage
        {
            // The getter only returns the field; it never falls back to the DefaultValue, so
            // reading before any assignment gives false.
            get
            {
                return this.stopDamage;
            }
            // Every setter in this class uses this same guard, store, notify sequence; a new
            // option should copy it exactly and pass its own PropertyChangedArgs member.
            set
            {
                // The equality guard makes repeated assignment harmless: writing the current value
                // returns here, so a bound control that writes back what it just read raises no
                // second event.
                if (this.stopDamage == value)
                {
                    return;
                }
                // The field is written before the notification, so a handler that reads StopDamage
                // while handling the event already sees the new value.
                this.stopDamage = value;
                // Passing a member for a different property would announce a change to the wrong
                // name.
                OnPropertyChanged(PropertyChangedArgs.StopDamage);
            }
        }

        /// <summary>
        /// Threshold kept as a whole-number int, default 30. The setter does no clamping, so a
        /// value such as -5 or 150 is stored and announced exactly as given.
        /// </summary>
        private int stopDamagePct;
        [Setting]
        [DefaultValue(30)]
        public int StopDamagePct
        {
            get
            {
                return this.stopDamagePct;
            }
            set
            {
                // Worked case: with the field at 30, assigning 30 returns at the guard and raises
                // nothing; assigning 25 stores 25 and raises exactly one notification.
                if (this.stopDamagePct == value)
                {
                    return;
                }
                this.stopDamagePct = value;
                OnPropertyChanged(PropertyChangedArgs.StopDamagePct);
            }
        }

        /// <summary>
        /// Second flag of the region, default true like StopDamage. Both start false in the field
        /// until assigned.
        /// </summary>
        private bool stopDots;
        [Setting]
        [DefaultValue(true)]
        public bool StopDots
        {
            get
            {
                return this.stopDots;
            }
            set
            {
                if (this.stopDots == value)
                {
                    return;
                }
                this.stopDots = value;
                OnPropertyChanged(PropertyChangedArgs.StopDots);
            }
        }

        /// <summary>
        /// Default 10, the lowest threshold in this region, against 30 for StopDamagePct. The two
        /// thresholds are independent fields, and neither setter checks the other.
        /// </summary>
        private int stopDotsPct;
        [Setting]
        [DefaultValue(10)]
        public int StopDotsPct
        {
            get
            {
                return this.stopDotsPct;
            }
            // Same guard and notify sequence as the other setters. Changing StopDotsPct raises
            // only its own notification, not one for StopDots.
            set
            {
                if (this.stopDotsPct == value)
                {
                    return;
                }
                this.stopDotsPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopDotsPct);
            }
        }
        #endregion


        /// <summary>
        /// EarthlyStar is a flag with no threshold of its own in this class, unlike
        /// StellarDetonation just below, which has StellarDetonationPct beside it.
        /// </summary>
        private bool earthlyStar;
        [Setting]
        [DefaultValue(true)]
        public bool EarthlyStar
        {
            get
            {
                return this.earthlyStar;
            }
            set
            {
                if (this.earthlyStar == value)
                {
                    return;
                }
                this.earthlyStar = value;
                OnPropertyChanged(PropertyChangedArgs.EarthlyStar);
            }
        }

        /// <summary>
        /// StellarDetonation flag, default true. It is paired by name with StellarDetonationPct.
        /// </summary>
        private bool stellarDetonation;
        [Setting]
        [DefaultValue(true)]
        public bool StellarDetonation
        {
            get
            {
                return this.stellarDetonation;
            }
            set
            {
                if (this.stellarDetonation == value)
                {
                    return;
                }
                this.stellarDetonation = value;
                OnPropertyChanged(PropertyChangedArgs.StellarDetonation);
            }
        }

        /// <summary>
        /// Default 70. Like every percent field here it accepts any int, and 0 is a valid stored
        /// value that the guard treats like any other.
        /// </summary>
        private int stellarDetonationPct;
        [Setting]
        [DefaultValue(70)]
        public int StellarDetonationPct
        {
            get
            {
                return this.stellarDetonationPct;
            }
            set
            {
                if (this.stellarDetonationPct == value)
                {
                    return;
                }
                this.stellarDetonationPct = value;
                OnPropertyChanged(PropertyChangedArgs.StellarDetonationPct);
            }
        }

        /// <summary>
        /// Divination is a lone flag, default true, with no count or threshold in this class.
        /// </summary>
        private bool divination;
        [Setting]
        [DefaultValue(true)]
        public bool Divination
        {
            get
            {
                return this.divination;
            }
            set
            {
                if (this.divination == value)
                {
                    return;
                }
                this.divination = value;
                OnPropertyChanged(PropertyChangedArgs.Divination);
            }
        }

        /// <summary>
        /// Lightspeed is one of the options that carries both a count (LightspeedCount, default 2)
        /// and a percent (LightspeedPct, default 50). All three are separate fields with separate
        /// notifications.
        /// </summary>
        private bool lightspeed;
        [Setting]
        [DefaultValue(true)]
        public bool Lightspeed
        {
            get
            {
                return this.lightspeed;
            }
            set
            {
                if (this.lightspeed == value)
                {
                    return;
                }
                this.lightspeed = value;
                OnPropertyChanged(PropertyChangedArgs.Lightspeed);
            }
        }

        /// <summary>
        /// Count stored as an int with default 2. The setter does no range check, so 0 or a
        /// negative number is stored and announced as given.
        /// </summary>
        private int lightspeedCount;
        [Setting]
        [DefaultValue(2)]
        public int LightspeedCount
        {
            get
            {
                return this.lightspeedCount;
            }
            set
            {
                // Worked case: with the count at 2, assigning 3 stores 3 and raises
                // LightspeedCount once; assigning 3 again returns here.
                if (this.lightspeedCount == value)
                {
                    return;
                }
                this.lightspeedCount = value;
                OnPropertyChanged(PropertyChangedArgs.LightspeedCount);
            }
        }

        /// <summary>
        /// Default 50. The field is independent of LightspeedCount; setting both raises two
        /// separate notifications, one per setter call.
        /// </summary>
        private int lightspeedPct;
        [Setting]
        [DefaultValue(50)]
        public int LightspeedPct
        {
            get
            {
                return this.lightspeedPct;
            }
            set
            {
                if (this.lightspeedPct == value)
                {
                    return;
                }
                this.lightspeedPct = value;
                OnPropertyChanged(PropertyChangedArgs.LightspeedPct);
            }
        }

        /// <summary>
        /// NeutralSect heads a flag, count and percent trio with defaults true, 2 and 60. The
        /// layout matches Lightspeed, but the values are separate.
        /// </summary>
        private bool neutralSect;
        [Setting]
        [DefaultValue(true)]
        public bool NeutralSect
        {
            get
            {
                return this.neutralSect;
            }
            set
            {
                if (this.neutralSect == value)
                {
                    return;
                }
                this.neutralSect = value;
                OnPropertyChanged(PropertyChangedArgs.NeutralSect);
            }
        }

        /// <summary>
        /// Count default 2, the same default as LightspeedCount. The two fields share no storage,
        /// so changing one leaves the other unchanged.
        /// </summary>
        private int neutralSectCount;
        [Setting]
        [DefaultValue(2)]
        public int NeutralSectCount
        {
            get
            {
                return this.neutralSectCount;
            }
            set
            {
                if (this.neutralSectCount == value)
                {
                    return;
                }
                this.neutralSectCount = value;
                OnPropertyChanged(PropertyChangedArgs.NeutralSectCount);
            }
        }

        /// <summary>
        /// Percent default 60. Many of the percent options that follow also default to 60.
        /// </summary>
        private int neutralSectPct;
        [Setting]
        [DefaultValue(60)]
        public int NeutralSectPct
        {
            get
            {
                return this.neutralSectPct;
            }
            set
            {
                if (this.neutralSectPct == value)
                {
                    return;
                }
                this.neutralSectPct = value;
                OnPropertyChanged(PropertyChangedArgs.NeutralSectPct);
            }
        }

        /// <summary>
        /// Synastry flag, default true, with SynastryPct (default 60) below it.
        /// </summary>
        private bool synastry;
        [Setting]
        [DefaultValue(true)]
        public bool Synastry
        {
            get
            {
                return this.synastry;
            }
            set
            {
                if (this.synastry == value)
                {
                    return;
                }
                this.synastry = value;
                OnPropertyChanged(PropertyChangedArgs.Synastry);
            }
        }

        /// <summary>
        /// As with every threshold here, assigning the same number twice raises one event at most,
        /// because the second call stops at the guard.
        /// </summary>
        private int synastryPct;
        [Setting]
        [DefaultValue(60)]
        public int SynastryPct
        {
            get
            {
                return this.synastryPct;
            }
            set
            {
                if (this.synastryPct == value)
                {
                    return;
                }
                this.synastryPct = value;
                OnPropertyChanged(PropertyChangedArgs.SynastryPct);
            }
        }

        /// <summary>
        /// InterruptDamage and InterruptOverheal are both plain flags defaulting to true, with no
        /// thresholds in this class.
        /// </summary>
        private bool interruptDamage;
        [Setting]
        [DefaultValue(true)]
        public bool InterruptDamage
        {
            get
            {
                return this.interruptDamage;
            }
            set
            {
                if (this.interruptDamage == value)
                {
                    return;
                }
                this.interruptDamage = value;
                OnPropertyChanged(PropertyChangedArgs.InterruptDamage);
            }
        }

        /// <summary>
        /// Separate field from interruptDamage; flipping one raises only its own notification.
        /// </summary>
        private bool interruptOverheal;
        [Setting]
        [DefaultValue(true)]
        public bool InterruptOverheal
        {
            get
            {
                return this.interruptOverheal;
            }
            set
            {
                if (this.interruptOverheal == value)
                {
                    return;
                }
                this.interruptOverheal = value;
                OnPropertyChanged(PropertyChangedArgs.InterruptOverheal);
            }
        }

        /// <summary>
        /// AspBenefic flag, default true, paired by name with AspBeneficPct.
        /// </summary>
        private bool aspBenefic;
        [Setting]
        [DefaultValue(true)]
        public bool AspBenefic
        {
            get
            {
                return this.aspBenefic;
            }
            set
            {
                if (this.aspBenefic == value)
                {
                    return;
                }
                this.aspBenefic = value;
                OnPropertyChanged(PropertyChangedArgs.AspBenefic);
            }
        }

        /// <summary>
        /// Default 75, higher than BeneficPct at 55 and BeneficIIPct at 40. Nothing here keeps
        /// these three in any order, so a user can set them in any relation.
        /// </summary>
        private int aspBeneficPct;
        [Setting]
        [DefaultValue(75)]
        public int AspBeneficPct
        {
            get
            {
                return this.aspBeneficPct;
            }
            set
            {
                if (this.aspBeneficPct == value)
                {
                    return;
                }
                this.aspBeneficPct = value;
                OnPropertyChanged(PropertyChangedArgs.AspBeneficPct);
            }
        }

        /// <summary>
        /// Benefic flag, default true. It is distinct from BeneficII, and each has its own backing
        /// field.
        /// </summary>
        private bool benefic;
        [Setting]
        [DefaultValue(true)]
        public bool Benefic
        {
            get
            {
                return this.benefic;
            }
            set
            {
                if (this.benefic == value)
                {
                    return;
                }
                this.benefic = value;
                OnPropertyChanged(PropertyChangedArgs.Benefic);
            }
        }

        /// <summary>
        /// Default 55. It is an int, so a value like 55.5 cannot be stored; the caller must round
        /// before assigning.
        /// </summary>
        private int beneficPct;
        [Setting]
        [DefaultValue(55)]
        public int BeneficPct
        {
            get
            {
                return this.beneficPct;
            }
            set
            {
                if (this.beneficPct == value)
                {
                    return;
                }
                this.beneficPct = value;
                OnPropertyChanged(PropertyChangedArgs.BeneficPct);
            }
        }

        /// <summary>
        /// BeneficII flag, default true. The name ends in II and is used as it stands.
        /// </summary>
        private bool beneficII;
        [Setting]
        [DefaultValue(true)]
        public bool BeneficII
        {
            get
            {
                return this.beneficII;
            }
            set
            {
                if (this.beneficII == value)
                {
                    return;
                }
                this.beneficII = value;
                OnPropertyChanged(PropertyChangedArgs.BeneficII);
            }
        }

        /// <summary>
        /// Default 40, the lowest of the single-target heal thresholds defined above.
        /// </summary>
        private int beneficIIPct;
        [Setting]
        [DefaultValue(40)]
        public int BeneficIIPct
        {
            get
            {
                return this.beneficIIPct;
            }
            set
            {
                if (this.beneficIIPct == value)
                {
                    return;
                }
                this.beneficIIPct = value;
                OnPropertyChanged(PropertyChangedArgs.BeneficIIPct);
            }
        }

        /// <summary>
        /// EssDignity flag, default true, with EssDignityPct (default 45) below it.
        /// </summary>
        private bool essDignity;
        [Setting]
        [DefaultValue(true)]
        public bool EssDignity
        {
            get
            {
                return this.essDignity;
            }
            set
            {
                if (this.essDignity == value)
                {
                    return;
                }
                this.essDignity = value;
                OnPropertyChanged(PropertyChangedArgs.EssDignity);
            }
        }

        /// <summary>
        /// Default 45. There is no validation, so the setter is the only gate and it checks
        /// equality alone.
        /// </summary>
        private int essDignityPct;
        [Setting]
        [DefaultValue(45)]
        public int EssDignityPct
        {
            get
            {
                return this.essDignityPct;
            }
            set
            {
                if (this.essDignityPct == value)
                {
                    return;
                }
                this.essDignityPct = value;
                OnPropertyChanged(PropertyChangedArgs.EssDignityPct);
            }
        }

        /// <summary>
        /// CelestialIntersection flag, default true.
        /// </summary>
        private bool celestialIntersection;
        [Setting]
        [DefaultValue(true)]
        public bool CelestialIntersection
        {
            get
            {
                return this.celestialIntersection;
            }
            set
            {
                if (this.celestialIntersection == value)
                {
                    return;
                }
                this.celestialIntersection = value;
                OnPropertyChanged(PropertyChangedArgs.CelestialIntersection);
            }
        }

        /// <summary>
        /// Default 80, the highest percent default in this class.
        /// </summary>
        private int celestialIntersectionPct;
        [Setting]
        [DefaultValue(80)]
        public int CelestialIntersectionPct
        {
            get
            {
                return this.celestialIntersectionPct;
            }
            set
            {
                if (this.celestialIntersectionPct == value)
                {
                    return;
                }
                this.celestialIntersectionPct = value;
                OnPropertyChanged(PropertyChangedArgs.CelestialIntersectionPct);
            }
        }

        /// <summary>
        /// Helios flag, default true. Helios, AspHelios, CollectiveUnconscious, Horoscope,
        /// HoroscopeActive and CelestialOpposition all carry a threshold that defaults to 60.
        /// </summary>
        private bool helios;
        [Setting]
        [DefaultValue(true)]
        public bool Helios
        {
            get
            {
                return this.helios;
            }
            set
            {
                if (this.helios == value)
                {
                    return;
                }
                this.helios = value;
                OnPropertyChanged(PropertyChangedArgs.Helios);
            }
        }

        /// <summary>
        /// Default 60, shared by value only with the other group thresholds. Each one is stored and
        /// announced on its own.
        /// </summary>
        private int heliosPct;
        [Setting]
        [DefaultValue(60)]
        public int HeliosPct
        {
            get
            {
                return this.heliosPct;
            }
            set
            {
                if (this.heliosPct == value)
                {
                    return;
                }
                this.heliosPct = value;
                OnPropertyChanged(PropertyChangedArgs.HeliosPct);
            }
        }

        /// <summary>
        /// AspHelios flag, default true, kept apart from Helios; toggling one never touches the
        /// other's field.
        /// </summary>
        private bool aspHelios;
        [Setting]
        [DefaultValue(true)]
        public bool AspHelios
        {
            get
            {
                return this.aspHelios;
            }
            set
            {
                if (this.aspHelios == value)
                {
                    return;
                }
                this.aspHelios = value;
                OnPropertyChanged(PropertyChangedArgs.AspHelios);
            }
        }

        /// <summary>
        /// Default 60, kept apart from HeliosPct. Changing it raises AspHeliosPct only.
        /// </summary>
        private int aspHeliosPct;
        [Setting]
        [DefaultValue(60)]
        public int AspHeliosPct
        {
            get
            {
                return this.aspHeliosPct;
            }
            set
            {
                if (this.aspHeliosPct == value)
                {
                    return;
                }
                this.aspHeliosPct = value;
                OnPropertyChanged(PropertyChangedArgs.AspHeliosPct);
            }
        }

        /// <summary>
        /// The blank line before the attributes is only layout; the attributes still belong to the
        /// CollectiveUnconscious property.
        /// </summary>
        private bool collectiveUnconscious;

        [Setting]
        [DefaultValue(true)]
        public bool CollectiveUnconscious
        {
            get
            {
                return this.collectiveUnconscious;
            }
            set
            {
                if (this.collectiveUnconscious == value)
                {
                    return;
                }
                this.collectiveUnconscious = value;
                OnPropertyChanged(PropertyChangedArgs.CollectiveUnconscious);
            }
        }

        /// <summary>
        /// Default 60. The setter follows the same pattern, and any int is accepted.
        /// </summary>
        private int collectiveUnconsciousPct;
        [Setting]
        [DefaultValue(60)]
        public int CollectiveUnconsciousPct
        {
            get
            {
                return this.collectiveUnconsciousPct;
            }
            set
            {
                if (this.collectiveUnconsciousPct == value)
                {
                    return;
                }
                this.collectiveUnconsciousPct = value;
                OnPropertyChanged(PropertyChangedArgs.CollectiveUnconsciousPct);
            }
        }

        /// <summary>
        /// Horoscope flag, default true. HoroscopeActive below is a separate option with its own
        /// flag and threshold.
        /// </summary>
        private bool horoscope;
        [Setting]
        [DefaultValue(true)]
        public bool Horoscope
        {
            get
            {
                return this.horoscope;
            }
            set
            {
                if (this.horoscope == value)
                {
                    return;
                }
                this.horoscope = value;
                OnPropertyChanged(PropertyChangedArgs.Horoscope);
            }
        }

        /// <summary>
        /// Default 60, stored apart from HoroscopeActivePct, which also defaults to 60.
        /// </summary>
        private int horoscopePct;
        [Setting]
        [DefaultValue(60)]
        public int HoroscopePct
        {
            get
            {
                return this.horoscopePct;
            }
            set
            {
                if (this.horoscopePct == value)
                {
                    return;
                }
                this.horoscopePct = value;
                OnPropertyChanged(PropertyChangedArgs.HoroscopePct);
            }
        }

        /// <summary>
        /// HoroscopeActive is independent of Horoscope: both default to true and 60, and changing
        /// one raises only its own notification.
        /// </summary>
        private bool horoscopeActive;
        [Setting]
        [DefaultValue(true)]
        public bool HoroscopeActive
        {
            get
            {
                return this.horoscopeActive;
            }
            set
            {
                if (this.horoscopeActive == value)
                {
                    return;
                }
                this.horoscopeActive = value;
                OnPropertyChanged(PropertyChangedArgs.HoroscopeActive);
            }
        }

        /// <summary>
        /// Default 60. It is equal to HoroscopePct by default only; after a user edit the two can
        /// differ freely.
        /// </summary>
        private int horoscopeActivePct;
        [Setting]
        [DefaultValue(60)]
        public int HoroscopeActivePct
        {
            get
            {
                return this.horoscopeActivePct;
            }
            set
            {
                if (this.horoscopeActivePct == value)
                {
                    return;
                }
                this.horoscopeActivePct = value;
                OnPropertyChanged(PropertyChangedArgs.HoroscopeActivePct);
            }
        }

        /// <summary>
        /// CelestialOpposition flag, default true, with CelestialOppositionPct (default 60) below
        /// it.
        /// </summary>
        private bool celestialOpposition;
        [Setting]
        [DefaultValue(true)]
        public bool CelestialOpposition
        {
            get
            {
                return this.celestialOpposition;
            }
            set
            {
                if (this.celestialOpposition == value)
                {
                    return;
                }
                this.celestialOpposition = value;
                OnPropertyChanged(PropertyChangedArgs.CelestialOpposition);
            }
        }

        /// <summary>
        /// Default 60; the last of the group thresholds that share this default.
        /// </summary>
        private int celestialOppositionPct;
        [Setting]
        [DefaultValue(60)]
        public int CelestialOppositionPct
        {
            get
            {
                return this.celestialOppositionPct;
            }
            set
            {
                if (this.celestialOppositionPct == value)
                {
                    return;
                }
                this.celestialOppositionPct = value;
                OnPropertyChanged(PropertyChangedArgs.CelestialOppositionPct);
            }
        }

        /// <summary>
        /// Ascend is a lone flag, default true, with no threshold or count in this class.
        /// </summary>
        private bool ascend;
        [Setting]
        [DefaultValue(true)]
        public bool Ascend
        {
            get
            {
                return this.ascend;
            }
            set
            {
                if (this.ascend == value)
                {
                    return;
                }
                this.ascend = value;
                OnPropertyChanged(PropertyChangedArgs.Ascend);
            }
        }

        /// <summary>
        /// StopAspBenefic opens a run of Stop flags that default to false, unlike StopDamage and
        /// StopDots, which default to true. Each is paired with a percent.
        /// </summary>
        private bool stopAspBenefic;
        [Setting]
        [DefaultValue(false)]
        public bool StopAspBenefic
        {
            get
            {
                return this.stopAspBenefic;
            }
            set
            {
                if (this.stopAspBenefic == value)
                {
                    return;
                }
                this.stopAspBenefic = value;
                OnPropertyChanged(PropertyChangedArgs.StopAspBenefic);
            }
        }

        /// <summary>
        /// Default 30. It is stored independently of AspBeneficPct (75); nothing here relates the
        /// two numbers.
        /// </summary>
        private int stopAspBeneficPct;
        [Setting]
        [DefaultValue(30)]
        public int StopAspBeneficPct
        {
            get
            {
                return this.stopAspBeneficPct;
            }
            set
            {
                if (this.stopAspBeneficPct == value)
                {
                    return;
                }
                this.stopAspBeneficPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopAspBeneficPct);
            }
        }

        /// <summary>
        /// StopBenefic flag, default false.
        /// </summary>
        private bool stopBenefic;
        [Setting]
        [DefaultValue(false)]
        public bool StopBenefic
        {
            get
            {
                return this.stopBenefic;
            }
            set
            {
                if (this.stopBenefic == value)
                {
                    return;
                }
                this.stopBenefic = value;
                OnPropertyChanged(PropertyChangedArgs.StopBenefic);
            }
        }

        /// <summary>
        /// Default 20, the lowest threshold among the Stop options.
        /// </summary>
        private int stopBeneficPct;
        [Setting]
        [DefaultValue(20)]
        public int StopBeneficPct
        {
            get
            {
                return this.stopBeneficPct;
            }
            set
            {
                if (this.stopBeneficPct == value)
                {
                    return;
                }
                this.stopBeneficPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopBeneficPct);
            }
        }

        /// <summary>
        /// StopBeneficII flag, default false.
        /// </summary>
        private bool stopBeneficII;
        [Setting]
        [DefaultValue(false)]
        public bool StopBeneficII
        {
            get
            {
                return this.stopBeneficII;
            }
            set
            {
                if (this.stopBeneficII == value)
                {
                    return;
                }
                this.stopBeneficII = value;
                OnPropertyChanged(PropertyChangedArgs.StopBeneficII);
            }
        }

        /// <summary>
        /// Default 40, numerically equal to the BeneficIIPct default but a separate field with a
        /// separate notification.
        /// </summary>
        private int stopBeneficIIPct;
        [Setting]
        [DefaultValue(40)]
        public int StopBeneficIIPct
        {
            get
            {
                return this.stopBeneficIIPct;
            }
            set
            {
                if (this.stopBeneficIIPct == value)
                {
                    return;
                }
                this.stopBeneficIIPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopBeneficIIPct);
            }
        }

        /// <summary>
        /// StopHelios flag, default false.
        /// </summary>
        private bool stopHelios;
        [Setting]
        [DefaultValue(false)]
        public bool StopHelios
        {
            get
            {
                return this.stopHelios;
            }
            set
            {
                if (this.stopHelios == value)
                {
                    return;
                }
                this.stopHelios = value;
                OnPropertyChanged(PropertyChangedArgs.StopHelios);
            }
        }

        /// <summary>
        /// Default 60; equal to the HeliosPct default by value only.
        /// </summary>
        private int stopHeliosPct;
        [Setting]
        [DefaultValue(60)]
        public int StopHeliosPct
        {
            get
            {
                return this.stopHeliosPct;
            }
            set
            {
                if (this.stopHeliosPct == value)
                {
                    return;
                }
                this.stopHeliosPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopHeliosPct);
            }
        }

        /// <summary>
        /// StopAspHelios flag, default false; the last of the Stop pairs.
        /// </summary>
        private bool stopAspHelios;
        [Setting]
        [DefaultValue(false)]
        public bool StopAspHelios
        {
            get
            {
                return this.stopAspHelios;
            }
            set
            {
                if (this.stopAspHelios == value)
                {
                    return;
                }
                this.stopAspHelios = value;
                OnPropertyChanged(PropertyChangedArgs.StopAspHelios);
            }
        }

        /// <summary>
        /// Default 60; like the other Stop thresholds, any int is stored unchecked.
        /// </summary>
        private int stopAspHeliosPct;
        [Setting]
        [DefaultValue(60)]
        public int StopAspHeliosPct
        {
            get
            {
                return this.stopAspHeliosPct;
            }
            set
            {
                if (this.stopAspHeliosPct == value)
                {
                    return;
                }
                this.stopAspHeliosPct = value;
                OnPropertyChanged(PropertyChangedArgs.StopAspHeliosPct);
            }
        }

        /// <summary>
        /// Draw begins the card flags Draw, Play, Redraw, MinorArcana and SleeveDraw. All default
        /// to true, and none has a threshold.
        /// </summary>
        private bool draw;
        [Setting]
        [DefaultValue(true)]
        public bool Draw
        {
            get
            {
                return this.draw;
            }
            set
            {
                if (this.draw == value)
                {
                    return;
                }
                this.draw = value;
                OnPropertyChanged(PropertyChangedArgs.Draw);
            }
        }

        /// <summary>
        /// Play flag, default true; its own field and notification, independent of Draw.
        /// </summary>
        private bool play;
        [Setting]
        [DefaultValue(true)]
        public bool Play
        {
            get
            {
                return this.play;
            }
            set
            {
                if (this.play == value)
                {
                    return;
                }
                this.play = value;
                OnPropertyChanged(PropertyChangedArgs.Play);
            }
        }

        /// <summary>
        /// The blank line before the attributes is layout only and does not detach them from
        /// Redraw.
        /// </summary>
        private bool redraw;

        [Setting]
        [DefaultValue(true)]
        public bool Redraw
        {
            get
            {
                return this.redraw;
            }
            set
            {
                if (this.redraw == value)
                {
                    return;
                }
                this.redraw = value;
                OnPropertyChanged(PropertyChangedArgs.Redraw);
            }
        }

        /// <summary>
        /// MinorArcana flag, default true.
        /// </summary>
        private bool minorArcana;
        [Setting]
        [DefaultValue(true)]
        public bool MinorArcana
        {
            get
            {
                return this.minorArcana;
            }
            set
            {
                if (this.minorArcana == value)
                {
                    return;
                }
                this.minorArcana = value;
                OnPropertyChanged(PropertyChangedArgs.MinorArcana);
            }
        }

        /// <summary>
        /// SleeveDraw flag, default true; the last of the card flags.
        /// </summary>
        private bool sleeveDraw;
        [Setting]
        [DefaultValue(true)]
        public bool SleeveDraw
        {
            get
            {
                return this.sleeveDraw;
            }
            set
            {
                if (this.sleeveDraw == value)
                {
                    return;
                }
                this.sleeveDraw = value;
                OnPropertyChanged(PropertyChangedArgs.SleeveDraw);
            }
        }

        /// <summary>
        /// Enum backing field. It starts at the enum value whose underlying number is 0, which need
        /// not be the member 白昼学派 named in DefaultValue.
        /// </summary>
        private AstrologianSects sect;

        /// <summary>
        /// The DefaultValue names the enum member 白昼学派 directly, so reordering or renumbering
        /// AstrologianSects changes which stored number that default refers to.
        /// </summary>
        [Setting]
        [DefaultValue(AstrologianSects.白昼学派)]
        public AstrologianSects Sect
        {
            get
            {
                return this.sect;
            }
            set
            {
                // Enum equality compares underlying values, so the guard skips assignments of the
                // same member just as it does for the bool and int setters.
                if (this.sect == value)
                {
                    return;
                }
                this.sect = value;
                // Sect raises its own notification like every other property; the class does not
                // tie its value to any other option.
                OnPropertyChanged(PropertyChangedArgs.Sect);
            }
        }

        /// <summary>
        /// The only string option. The field starts as null, not the "None" named in DefaultValue,
        /// until something assigns it.
        /// </summary>
        private string chooseTeammates;
        [Setting]
        [DefaultValue("None")]
        public string ChooseTeammates
        {
            get
            {
                return this.chooseTeammates;
            }
            set
            {
                // string.Equals with StringComparison.Ordinal is case- and culture-sensitive:
                // assigning "none" over "None" counts as a change and notifies. Two nulls compare
                // equal and return, while null to "None" stores and notifies.
                if (string.Equals(this.chooseTeammates, value, StringComparison.Ordinal))
                {
                    return;
                }
                // The string is stored as given with no trimming or null check, so null, empty and
                // whitespace all pass through to the field.
                this.chooseTeammates = value;
                OnPropertyChanged(PropertyChangedArgs.ChooseTeammates);
            }
        }

        /// <summary>
        /// CardOnly flag, default false; CardPreCombat and CardOnlyDps below also default to false.
        /// </summary>
        private bool cardOnly;
        [Setting]
        [DefaultValue(false)]
        public bool CardOnly
        {
            get
            {
                return this.cardOnly;
            }
            set
            {
                if (this.cardOnly == value)
                {
                    return;
                }
                this.cardOnly = value;
                OnPropertyChanged(PropertyChangedArgs.CardOnly);
            }
        }

        /// <summary>
        /// PartyHeal flag, default true, paired with PartyHealCount.
        /// </summary>
        private bool partyHeal;
        [Setting]
        [DefaultValue(true)]
        public bool PartyHeal
        {
            get
            {
                return this.partyHeal;
            }
            set
            {
                if (this.partyHeal == value)
                {
                    return;
                }
                this.partyHeal = value;
                OnPropertyChanged(PropertyChangedArgs.PartyHeal);
            }
        }

        /// <summary>
        /// Count default 3, the highest count default in this class; any int, including 0, is
        /// accepted.
        /// </summary>
        private int partyHealCount;
        [Setting]
        [DefaultValue(3)]
        public int PartyHealCount
        {
            get
            {
                return this.partyHealCount;
            }
            set
            {
                if (this.partyHealCount == value)
                {
                    return;
                }
                this.partyHealCount = value;
                OnPropertyChanged(PropertyChangedArgs.PartyHealCount);
            }
        }

        /// <summary>
        /// SpecialSkills flag, default true, paired with SpecialSkillsCount.
        /// </summary>
        private bool specialSkills;
        [Setting]
        [DefaultValue(true)]
        public bool SpecialSkills
        {
            get
            {
                return this.specialSkills;
            }
            set
            {
                if (this.specialSkills == value)
                {
                    return;
                }
                this.specialSkills = value;
                OnPropertyChanged(PropertyChangedArgs.SpecialSkills);
            }
        }

        /// <summary>
        /// Count default 2. The value is unchecked, like the other counts.
        /// </summary>
        private int specialSkillsCount;
        [Setting]
        [DefaultValue(2)]
        public int SpecialSkillsCount
        {
            get
            {
                return this.specialSkillsCount;
            }
            set
            {
                if (this.specialSkillsCount == value)
                {
                    return;
                }
                this.specialSkillsCount = value;
                OnPropertyChanged(PropertyChangedArgs.SpecialSkillsCount);
            }
        }

        /// <summary>
        /// CardPreCombat flag, default false.
        /// </summary>
        private bool cardPreCombat;
        [Setting]
        [DefaultValue(false)]
        public bool CardPreCombat
        {
            get
            {
                return this.cardPreCombat;
            }
            set
            {
                if (this.cardPreCombat == value)
                {
                    return;
                }
                this.cardPreCombat = value;
                OnPropertyChanged(PropertyChangedArgs.CardPreCombat);
            }
        }

        /// <summary>
        /// CardOnlyDps flag, default false; a separate option from CardOnly above.
        /// </summary>
        private bool cardOnlyDps;
        [Setting]
        [DefaultValue(false)]
        public bool CardOnlyDps
        {
            get
            {
                return this.cardOnlyDps;
            }
            set
            {
                if (this.cardOnlyDps == value)
                {
                    return;
                }
                this.cardOnlyDps = value;
                OnPropertyChanged(PropertyChangedArgs.CardOnlyDps);
            }
        }

        /// <summary>
        /// The constructor is private, so only this class can create an instance; the static
        /// Instance initializer is the one place that does. The path is built by appending a fixed
        /// relative part with a forward slash to JsonSettings.CharacterSettingsDirectory and is
        /// passed to the HealerSettings base constructor.
        /// </summary>
        private AstrologianModel()
            : base(JsonSettings.CharacterSettingsDirectory + "/MelmeVan/AstrologianModel.json")
        {
        }

        /// <summary>
        /// The initializer runs once when the type is first used and calls the private constructor.
        /// The setter is public, so any caller can replace the shared object or set it to null;
        /// code that captured the earlier reference keeps using the old object and its events.
        /// </summary>
        public static AstrologianModel Instance { get; set; } = new AstrologianModel();
    }
}
