/*
 * Holds one saved set of scholar healer options: each skill has a boolean switch, most also have
 * an integer threshold, and the class adds two party counts and a pet choice. A single shared
 * instance is reached through Instance. It is built the first time the type is used, and it hands
 * a per-character JSON path to its HealerSettings base. Every property follows the same pattern:
 * the getter returns a private field, and the setter returns early on an unchanged value,
 * otherwise stores the new value and then calls Save with the matching Key member. Callers only
 * assign properties; this class has no separate commit step.
 */
using ff14bot.Helpers;
using System.Configuration;
using System.ComponentModel;
using MelmeVan.Models.Roles;

namespace MelmeVan.Models.Jobs
{
    /// <summary>
    /// Save and the file handling come from HealerSettings, and the class implements
    /// IRoutineSettings. Every property here carries [Setting] and [DefaultValue], so a new option
    /// needs a field, a property with both attributes, and a Key member for its setter to pass to
    /// Save, since the setters will not compile without one.
    /// </summary>
    public class ScholarModel : HealerSettings, IRoutineSettings
    {
        /// <summary>
        /// These are the backing fields, one per property, and only the setters below write them,
        /// so any change that must persist has to go through a property. Their C# starting values
        /// are false, 0 and the zero value of ScholarPets, not the numbers in the DefaultValue
        /// attributes, which are metadata that no code in this class assigns.
        /// </summary>
        private bool physick;
        private int physickPct;
        private bool adloquium;
        private int adloquiumPct;
        private bool excogitation;
        private int excogitationPct;
        private bool lustrate;
        private int lustratePct;
        private bool aetherpact;
        private int aetherpactPct;
        private bool dissolveUnion;
        private int dissolveUnionPct;
        private bool succor;
        private int succorPct;
        private bool indomitability;
        private int indomitabilityPct;
        private bool whisperingDawn;
        private int whisperingDawnPct;
        private bool feyIllumination;
        private int feyIlluminationPct;
        private bool feyBlessing;
        private int feyBlessingPct;
        private bool summonSeraph;
        private int summonSeraphPct;
        private bool consolation;
        private int consolationPct;
        /// <summary>
        /// Resurrection, ChainStratagem, Aetherflow, DeploymentTactics and Dissipation have a
        /// switch but no threshold field.
        /// </summary>
        private bool resurrection;
        private bool energyDrain;
        private int energyDrainPct;
        private bool chainStratagem;
        /// <summary>
        /// The stop fields pair as stopdamage with stopdamagepct and stopdots with stopdotspct,
        /// even though the declarations interleave them.
        /// </summary>
        private bool stopdamage;
        private bool stopdots;
        private int stopdamagepct;
        private int stopdotspct;
        private bool sacredSoil;
        private int sacredSoilPct;
        private bool aetherflow;
        private bool deploymentTactics;
        private bool emergencyTactics;
        private int emergencyTacticsPct;
        private bool dissipation;
        private bool recitationIndomitability;
        private int recitationIndomitabilityPct;
        private bool recitationExcogitation;
        private int recitationExcogitationPct;
        /// <summary>
        /// partyHeal and partyBuff each pair with a count rather than a percent, and no bounds are
        /// enforced on either count here.
        /// </summary>
        private bool partyHeal;
        private int partyHealQuantity;
        private bool partyBuff;
        private int partyBuffQuantity;
        private ScholarPets pet;

        /// <summary>
        /// The constructor is private, so the only instance this class creates is the one held by
        /// Instance. The path is joined by plain string concatenation of the character settings
        /// directory and a fixed relative file name, then passed to the HealerSettings constructor,
        /// which runs before this empty body.
        /// </summary>
        private ScholarModel()
            : base(string.Concat(JsonSettings.CharacterSettingsDirectory, "/MelmeVan/ScholarModel.json"))
        {

        }
        /// <summary>
        /// The field is initialized once, when the type is first touched, so the base constructor's
        /// file work happens at that moment. If that constructor throws, the runtime wraps the
        /// error in a TypeInitializationException and the type stays unusable for the rest of the
        /// process. The setter is public, so code can replace the shared reference or set it to
        /// null, and anything that kept the earlier reference keeps using that object.
        /// </summary>
        public static ScholarModel Instance { get; set; } = new ScholarModel();
        /// <summary>
        /// Physick switch. DefaultValue(true) only declares the default and does not set the field.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Physick
        {
            get
            {
                return physick;
            }
            set
            {
                // The early return means that assigning the current value, such as true to an
                // already-true Physick, never reaches Save, so repeated assignments of the same
                // value cause no write.
                if (physick == value)
                {
                    return;
                }
                // The field is updated before Save is called, so the getter already returns the
                // new value while Save runs. Swapping these two lines would run Save while the
                // getter still returned the old value.
                physick = value;
                // Each setter passes its own Key member. A property block copied from another one
                // must have its Key changed too, or the change is reported under the other
                // property's key.
                Save(Key.Physick);
            }
        }
        /// <summary>
        /// PhysickPct is the threshold paired with Physick, default 65. Trace: the field starts at
        /// 0; assigning 65 differs from 0, so it is stored and saved; assigning 65 again hits the
        /// early return and nothing is written.
        /// </summary>
        [Setting]
        [DefaultValue(65)]
        public int PhysickPct
        {
            get
            {
                return physickPct;
            }
            set
            {
                if (physickPct == value)
                {
                    return;
                }
                // Any int is accepted as it is, with no clamp to 0 through 100, so 150 or -5 would
                // be stored and saved unchanged.
                physickPct = value;
                Save(Key.PhysickPct);
            }
        }
        /// <summary>
        /// Adloquium switch, default on, using the same guard, store and save steps as Physick.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Adloquium
        {
            get
            {
                return adloquium;
            }
            set
            {
                if (adloquium == value)
                {
                    return;
                }
                adloquium = value;
                Save(Key.Adloquium);
            }
        }
        /// <summary>
        /// AdloquiumPct defaults to 40, below PhysickPct's 65. The two are independent values, and
        /// nothing here enforces any order between them.
        /// </summary>
        [Setting]
        [DefaultValue(40)]
        public int AdloquiumPct
        {
            get
            {
                return adloquiumPct;
            }
            set
            {
                if (adloquiumPct == value)
                {
                    return;
                }
                adloquiumPct = value;
                Save(Key.AdloquiumPct);
            }
        }
        /// <summary>
        /// Excogitation switch. Turning it off leaves ExcogitationPct unchanged, because each
        /// property saves only its own key.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Excogitation
        {
            get
            {
                return excogitation;
            }
            set
            {
                if (excogitation == value)
                {
                    return;
                }
                excogitation = value;
                Save(Key.Excogitation);
            }
        }
        /// <summary>
        /// ExcogitationPct defaults to 85, the highest default in this class below 100.
        /// </summary>
        [Setting]
        [DefaultValue(85)]
        public int ExcogitationPct
        {
            get
            {
                return excogitationPct;
            }
            set
            {
                if (excogitationPct == value)
                {
                    return;
                }
                excogitationPct = value;
                Save(Key.ExcogitationPct);
            }
        }
        /// <summary>
        /// Lustrate switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Lustrate
        {
            get
            {
                return lustrate;
            }
            set
            {
                if (lustrate == value)
                {
                    return;
                }
                lustrate = value;
                Save(Key.Lustrate);
            }
        }
        /// <summary>
        /// LustratePct defaults to 35, the lowest default among the skill thresholds apart from the
        /// two stop values and RecitationExcogitationPct.
        /// </summary>
        [Setting]
        [DefaultValue(35)]
        public int LustratePct
        {
            get
            {
                return lustratePct;
            }
            set
            {
                if (lustratePct == value)
                {
                    return;
                }
                lustratePct = value;
                Save(Key.LustratePct);
            }
        }
        /// <summary>
        /// Aetherpact switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Aetherpact
        {
            get
            {
                return aetherpact;
            }
            set
            {
                if (aetherpact == value)
                {
                    return;
                }
                aetherpact = value;
                Save(Key.Aetherpact);
            }
        }
        /// <summary>
        /// AetherpactPct defaults to 60.
        /// </summary>
        [Setting]
        [DefaultValue(60)]
        public int AetherpactPct
        {
            get
            {
                return aetherpactPct;
            }
            set
            {
                if (aetherpactPct == value)
                {
                    return;
                }
                aetherpactPct = value;
                Save(Key.AetherpactPct);
            }
        }
        /// <summary>
        /// DissolveUnion switch. It has its own threshold and is not linked in code to Aetherpact.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool DissolveUnion
        {
            get
            {
                return dissolveUnion;
            }
            set
            {
                if (dissolveUnion == value)
                {
                    return;
                }
                dissolveUnion = value;
                Save(Key.DissolveUnion);
            }
        }
        /// <summary>
        /// DissolveUnionPct defaults to 100, the top of a percent scale. ConsolationPct is the only
        /// other threshold with that default.
        /// </summary>
        [Setting]
        [DefaultValue(100)]
        public int DissolveUnionPct
        {
            get
            {
                return dissolveUnionPct;
            }
            set
            {
                if (dissolveUnionPct == value)
                {
                    return;
                }
                dissolveUnionPct = value;
                Save(Key.DissolveUnionPct);
            }
        }
        /// <summary>
        /// Succor switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Succor
        {
            get
            {
                return succor;
            }
            set
            {
                if (succor == value)
                {
                    return;
                }
                succor = value;
                Save(Key.Succor);
            }
        }
        /// <summary>
        /// SuccorPct defaults to 70, the same value as FeyIlluminationPct, SummonSeraphPct and
        /// SacredSoilPct, though each is saved under its own key.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int SuccorPct
        {
            get
            {
                return succorPct;
            }
            set
            {
                if (succorPct == value)
                {
                    return;
                }
                succorPct = value;
                Save(Key.SuccorPct);
            }
        }
        /// <summary>
        /// Indomitability switch, which is independent of RecitationIndomitability.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Indomitability
        {
            get
            {
                return indomitability;
            }
            set
            {
                if (indomitability == value)
                {
                    return;
                }
                indomitability = value;
                Save(Key.Indomitability);
            }
        }
        /// <summary>
        /// IndomitabilityPct defaults to 65.
        /// </summary>
        [Setting]
        [DefaultValue(65)]
        public int IndomitabilityPct
        {
            get
            {
                return indomitabilityPct;
            }
            set
            {
                if (indomitabilityPct == value)
                {
                    return;
                }
                indomitabilityPct = value;
                Save(Key.IndomitabilityPct);
            }
        }
        /// <summary>
        /// WhisperingDawn switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool WhisperingDawn
        {
            get
            {
                return whisperingDawn;
            }
            set
            {
                if (whisperingDawn == value)
                {
                    return;
                }
                whisperingDawn = value;
                Save(Key.WhisperingDawn);
            }
        }
        /// <summary>
        /// WhisperingDawnPct defaults to 75, the same as EnergyDrainPct.
        /// </summary>
        [Setting]
        [DefaultValue(75)]
        public int WhisperingDawnPct
        {
            get
            {
                return whisperingDawnPct;
            }
            set
            {
                if (whisperingDawnPct == value)
                {
                    return;
                }
                whisperingDawnPct = value;
                Save(Key.WhisperingDawnPct);
            }
        }
        /// <summary>
        /// FeyIllumination switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool FeyIllumination
        {
            get
            {
                return feyIllumination;
            }
            set
            {
                if (feyIllumination == value)
                {
                    return;
                }
                feyIllumination = value;
                Save(Key.FeyIllumination);
            }
        }
        /// <summary>
        /// FeyIlluminationPct defaults to 70.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int FeyIlluminationPct
        {
            get
            {
                return feyIlluminationPct;
            }
            set
            {
                if (feyIlluminationPct == value)
                {
                    return;
                }
                feyIlluminationPct = value;
                Save(Key.FeyIlluminationPct);
            }
        }
        /// <summary>
        /// FeyBlessing switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool FeyBlessing
        {
            get
            {
                return feyBlessing;
            }
            set
            {
                if (feyBlessing == value)
                {
                    return;
                }
                feyBlessing = value;
                Save(Key.FeyBlessing);
            }
        }
        /// <summary>
        /// FeyBlessingPct defaults to 65.
        /// </summary>
        [Setting]
        [DefaultValue(65)]
        public int FeyBlessingPct
        {
            get
            {
                return feyBlessingPct;
            }
            set
            {
                if (feyBlessingPct == value)
                {
                    return;
                }
                feyBlessingPct = value;
                Save(Key.FeyBlessingPct);
            }
        }

        /// <summary>
        /// SummonSeraph switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool SummonSeraph
        {
            get
            {
                return summonSeraph;
            }
            set
            {
                if (summonSeraph == value)
                {
                    return;
                }
                summonSeraph = value;
                Save(Key.SummonSeraph);
            }
        }
        /// <summary>
        /// SummonSeraphPct defaults to 70.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int SummonSeraphPct
        {
            get
            {
                return summonSeraphPct;
            }
            set
            {
                if (summonSeraphPct == value)
                {
                    return;
                }
                summonSeraphPct = value;
                Save(Key.SummonSeraphPct);
            }
        }
        /// <summary>
        /// Consolation switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Consolation
        {
            get
            {
                return consolation;
            }
            set
            {
                if (consolation == value)
                {
                    return;
                }
                consolation = value;
                Save(Key.Consolation);
            }
        }
        /// <summary>
        /// ConsolationPct defaults to 100. Because no cap is applied, a value above 100 would still
        /// be stored and saved.
        /// </summary>
        [Setting]
        [DefaultValue(100)]
        public int ConsolationPct
        {
            get
            {
                return consolationPct;
            }
            set
            {
                if (consolationPct == value)
                {
                    return;
                }
                consolationPct = value;
                Save(Key.ConsolationPct);
            }
        }
        /// <summary>
        /// Resurrection has only a switch, default on, and no threshold.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Resurrection
        {
            get
            {
                return resurrection;
            }
            set
            {
                if (resurrection == value)
                {
                    return;
                }
                resurrection = value;
                Save(Key.Resurrection);
            }
        }
        /// <summary>
        /// EnergyDrain switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool EnergyDrain
        {
            get
            {
                return energyDrain;
            }
            set
            {
                if (energyDrain == value)
                {
                    return;
                }
                energyDrain = value;
                Save(Key.EnergyDrain);
            }
        }
        /// <summary>
        /// EnergyDrainPct defaults to 75.
        /// </summary>
        [Setting]
        [DefaultValue(75)]
        public int EnergyDrainPct
        {
            get
            {
                return energyDrainPct;
            }
            set
            {
                if (energyDrainPct == value)
                {
                    return;
                }
                energyDrainPct = value;
                Save(Key.EnergyDrainPct);
            }
        }
        /// <summary>
        /// ChainStratagem has only a switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool ChainStratagem
        {
            get
            {
                return chainStratagem;
            }
            set
            {
                if (chainStratagem == value)
                {
                    return;
                }
                chainStratagem = value;
                Save(Key.ChainStratagem);
            }
        }
        /// <summary>
        /// StopDamage switch, paired with StopDamagePct below.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool StopDamage
        {
            get
            {
                return stopdamage;
            }
            set
            {
                if (stopdamage == value)
                {
                    return;
                }
                stopdamage = value;
                Save(Key.StopDamage);
            }
        }
        /// <summary>
        /// StopDots switch, paired with StopDotsPct below.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool StopDots
        {
            get
            {
                return stopdots;
            }
            set
            {
                if (stopdots == value)
                {
                    return;
                }
                stopdots = value;
                Save(Key.StopDots);
            }
        }
        /// <summary>
        /// StopDamagePct defaults to 40 and StopDotsPct to 20. They are separate values, and
        /// setting one never changes the other.
        /// </summary>
        [Setting]
        [DefaultValue(40)]
        public int StopDamagePct
        {
            get
            {
                return stopdamagepct;
            }
            set
            {
                if (stopdamagepct == value)
                {
                    return;
                }
                stopdamagepct = value;
                Save(Key.StopDamagePct);
            }
        }
        /// <summary>
        /// StopDotsPct, default 20, is the lowest default of any threshold in this class.
        /// </summary>
        [Setting]
        [DefaultValue(20)]
        public int StopDotsPct
        {
            get
            {
                return stopdotspct;
            }
            set
            {
                if (stopdotspct == value)
                {
                    return;
                }
                stopdotspct = value;
                Save(Key.StopDotsPct);
            }
        }
        /// <summary>
        /// SacredSoil switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool SacredSoil
        {
            get
            {
                return sacredSoil;
            }
            set
            {
                if (sacredSoil == value)
                {
                    return;
                }
                sacredSoil = value;
                Save(Key.SacredSoil);
            }
        }
        /// <summary>
        /// SacredSoilPct defaults to 70.
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int SacredSoilPct
        {
            get
            {
                return sacredSoilPct;
            }
            set
            {
                if (sacredSoilPct == value)
                {
                    return;
                }
                sacredSoilPct = value;
                Save(Key.SacredSoilPct);
            }
        }
        /// <summary>
        /// Aetherflow has only a switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Aetherflow
        {
            get
            {
                return aetherflow;
            }
            set
            {
                if (aetherflow == value)
                {
                    return;
                }
                aetherflow = value;
                Save(Key.Aetherflow);
            }
        }

        /// <summary>
        /// DeploymentTactics has only a switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool DeploymentTactics
        {
            get
            {
                return deploymentTactics;
            }
            set
            {
                if (deploymentTactics == value)
                {
                    return;
                }
                deploymentTactics = value;
                Save(Key.DeploymentTactics);
            }
        }
        /// <summary>
        /// EmergencyTactics switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool EmergencyTactics
        {
            get
            {
                return emergencyTactics;
            }
            set
            {
                if (emergencyTactics == value)
                {
                    return;
                }
                emergencyTactics = value;
                Save(Key.EmergencyTactics);
            }
        }
        /// <summary>
        /// EmergencyTacticsPct defaults to 50, the same as RecitationIndomitabilityPct.
        /// </summary>
        [Setting]
        [DefaultValue(50)]
        public int EmergencyTacticsPct
        {
            get
            {
                return emergencyTacticsPct;
            }
            set
            {
                if (emergencyTacticsPct == value)
                {
                    return;
                }
                emergencyTacticsPct = value;
                Save(Key.EmergencyTacticsPct);
            }
        }
        /// <summary>
        /// Dissipation has only a switch, default on.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Dissipation
        {
            get
            {
                return dissipation;
            }
            set
            {
                if (dissipation == value)
                {
                    return;
                }
                dissipation = value;
                Save(Key.Dissipation);
            }
        }


        /// <summary>
        /// RecitationIndomitability and RecitationExcogitation are the only switches here whose
        /// declared default is false. Since the C# default of a bool is also false, their fields
        /// and declared defaults agree before any load.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool RecitationIndomitability
        {
            get
            {
                return recitationIndomitability;
            }
            set
            {
                if (recitationIndomitability == value)
                {
                    return;
                }
                recitationIndomitability = value;
                Save(Key.RecitationIndomitability);
            }
        }
        /// <summary>
        /// RecitationIndomitabilityPct defaults to 50 and is separate from IndomitabilityPct at 65,
        /// so changing one never moves the other.
        /// </summary>
        [Setting]
        [DefaultValue(50)]
        public int RecitationIndomitabilityPct
        {
            get
            {
                return recitationIndomitabilityPct;
            }
            set
            {
                if (recitationIndomitabilityPct == value)
                {
                    return;
                }
                recitationIndomitabilityPct = value;
                Save(Key.RecitationIndomitabilityPct);
            }
        }
        /// <summary>
        /// RecitationExcogitation switch, default off.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool RecitationExcogitation
        {
            get
            {
                return recitationExcogitation;
            }
            set
            {
                if (recitationExcogitation == value)
                {
                    return;
                }
                recitationExcogitation = value;
                Save(Key.RecitationExcogitation);
            }
        }
        /// <summary>
        /// RecitationExcogitationPct defaults to 30, against 85 for ExcogitationPct. Each is read
        /// and saved on its own.
        /// </summary>
        [Setting]
        [DefaultValue(30)]
        public int RecitationExcogitationPct
        {
            get
            {
                return recitationExcogitationPct;
            }
            set
            {
                if (recitationExcogitationPct == value)
                {
                    return;
                }
                recitationExcogitationPct = value;
                Save(Key.RecitationExcogitationPct);
            }
        }
        /// <summary>
        /// PartyHeal switch, paired with the member count in PartyHealQuantity.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool PartyHeal
        {
            get
            {
                return partyHeal;
            }
            set
            {
                if (partyHeal == value)
                {
                    return;
                }
                partyHeal = value;
                Save(Key.PartyHeal);
            }
        }
        /// <summary>
        /// PartyHealQuantity defaults to 2. Like the percents, it takes any int, including 0 or
        /// negative numbers, without a check.
        /// </summary>
        [Setting]
        [DefaultValue(2)]
        public int PartyHealQuantity
        {
            get
            {
                return partyHealQuantity;
            }
            set
            {
                if (partyHealQuantity == value)
                {
                    return;
                }
                partyHealQuantity = value;
                Save(Key.PartyHealQuantity);
            }
        }
        /// <summary>
        /// PartyBuff switch, paired with PartyBuffQuantity.
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool PartyBuff
        {
            get
            {
                return partyBuff;
            }
            set
            {
                if (partyBuff == value)
                {
                    return;
                }
                partyBuff = value;
                Save(Key.PartyBuff);
            }
        }
        /// <summary>
        /// PartyBuffQuantity defaults to 3, one more than PartyHealQuantity. The two counts are
        /// saved under separate keys.
        /// </summary>
        [Setting]
        [DefaultValue(3)]
        public int PartyBuffQuantity
        {
            get
            {
                return partyBuffQuantity;
            }
            set
            {
                if (partyBuffQuantity == value)
                {
                    return;
                }
                partyBuffQuantity = value;
                Save(Key.PartyBuffQuantity);
            }
        }
        /// <summary>
        /// Pet is the only enum setting, with default ScholarPets.无 as declared.
        /// </summary>
        [Setting]
        [DefaultValue(ScholarPets.无)]
        public ScholarPets Pet
        {
            get
            {
                return pet;
            }
            set
            {
                // Enum equality compares underlying values, so assigning the current member skips
                // Save. A cast integer with no named member still counts as different, so it is
                // stored and saved.
                if (pet == value)
                {
                    return;
                }
                pet = value;
                // Save runs only after pet holds the new value, the same order every setter in
                // this class follows.
                Save(Key.Pet);
            }
        }
    }
}
