/*
 * Loads per-building settings from Data/BuildingData.csv into two static tables, and converts
 * between building names, BuildingType values and localized display text. LoadBuildingData first
 * finds each needed column by its header text in row 0. Then, for each later row, it turns the
 * Building and Class cells into enum values, records the building under its job's collection, and
 * fills that building's entry with its icon rectangle, cost, curve, unlock rule, gold rate and
 * faction points. GetStringToType turns CSV text into a BuildingType, and GetBuildingTypeToString
 * goes the other way through StringID and the localization table. Both arrays stay null until
 * LoadBuildingData has run, so it must be called before any code reads them.
 */
using System;
using Microsoft.Xna.Framework;

using GalvoVio.FileInOut;
using CampaignClicker.Utils;
using CampaignClicker.Localization;
using CampaignClicker.Localization.Languages;
using CampaignClicker.LogFile;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.PlayerDir;

namespace CampaignClicker.UIWindow.Buildings.BuildingData
{
    /// <summary>
    /// Holds no instance state: every member is static, so the loaded tables are shared by every
    /// caller in the process and live until the next LoadBuildingData call replaces them.
    /// </summary>
    class BuildingData
    {
        /// <summary>
        /// One entry per building, indexed by the integer value of BuildingType. LoadBuildingData
        /// sizes it to 125 and fills every slot with a fresh BuildingEntry before reading rows, so
        /// a building type with no CSV row still finds a default entry rather than null. Any index
        /// of 125 or more throws IndexOutOfRangeException.
        /// </summary>
        internal static BuildingEntry[] buildingentries;
        /// <summary>
        /// One collection per job class, indexed by the integer value of JobType_Class and sized to
        /// 14. Each collection receives the BuildingType of every CSV row whose Class cell maps to
        /// that job, added in file order.
        /// </summary>
        internal static BuildingDataCollection[] buildingdata_byJob;

        /// <summary>
        /// Rebuilds both tables from scratch on each call, replacing any arrays loaded earlier
        /// rather than adding to them. The work runs in three phases that must stay in this order:
        /// allocate and pre-fill the job collections, map header names to column indices, then
        /// allocate the entries and read each data row using those indices. A parse failure on any
        /// row throws out of the method, leaving buildingentries holding only the rows read so far.
        /// </summary>
        internal static void LoadBuildingData()
        {
            // Fourteen slots; a job whose integer value is 14 or more makes the indexing in the
            // row loop throw IndexOutOfRangeException.
            buildingdata_byJob = new BuildingDataCollection[14];
            for (int i = 0; i < buildingdata_byJob.Length; ++i)
            {
                // Each slot gets its own empty collection, so the row loop can add to any job
                // without a null check.
                buildingdata_byJob[i] = new BuildingDataCollection();
            }
            CSVFileReader fileReader = new CSVFileReader();
            // Everything below treats row 0 of this file as the header row and rows 1 onward as
            // data.
            fileReader.Read("Data/BuildingData.csv");

            //get columns  
            int buildingColumn = -1;
            // Each of these indices, like buildingColumn above, starts at -1 and keeps that value
            // when no header in row 0 matches; the row loop then passes it to GetCell as it is.
            int classColumn = -1;
            int DrawRectForIcon = -1;
            int BaseCost = -1;
            int CurveValue = -1;
            int Unlock = -1;
            int GoldPerSecond_DivideByTen = -1;
            int Good = -1;
            int Evil = -1;
            int Science = -1;
            int Industrialization = -1;
            int Environment = -1;
            int Magic = -1;
            int Arts = -1;
            int Travel = -1;
            // Scans each header cell once. The comparison is an exact, case-sensitive string
            // match, so a header with extra spaces or different letter case is not recognised. If
            // the same header appears twice, the later column wins because the loop overwrites the
            // index. Columns with unknown headers are skipped, so the file may hold extra columns,
            // and the known ones may come in any order.
            for (int i = 0; i < fileReader.GetColumnCount(); ++i)
            {
                //figure out which columns have values
                if (fileReader.GetCell(0, i) == "Building")
                {
                    buildingColumn = i;
                }
                else if (fileReader.GetCell(0, i) == "Class")
                {
                    classColumn = i;
                }
                else if (fileReader.GetCell(0, i) == "DrawRectForIcon")
                {
                    DrawRectForIcon = i;
                }
                else if (fileReader.GetCell(0, i) == "BaseCost")
                {
                    BaseCost = i;
                }
                else if (fileReader.GetCell(0, i) == "CurveValue")
                {
                    CurveValue = i;
                }
                else if (fileReader.GetCell(0, i) == "UnlockKey")
                {
                    // The header text here is UnlockKey, while the variable holding its index is
                    // named Unlock.
                    Unlock = i;
                }
                else if (fileReader.GetCell(0, i) == "GoldPerSecond_DivideByTen")
                {
                    GoldPerSecond_DivideByTen = i;
                }
                else if (fileReader.GetCell(0, i) == "Good")
                {
                    Good = i;
                }
                else if (fileReader.GetCell(0, i) == "Evil")
                {
                    Evil = i;
                }
                else if (fileReader.GetCell(0, i) == "Science")
                {
                    Science = i;
                }
                else if (fileReader.GetCell(0, i) == "Industrialization")
                {
                    Industrialization = i;
                }
                else if (fileReader.GetCell(0, i) == "Environment")
                {
                    Environment = i;
                }
                else if (fileReader.GetCell(0, i) == "Magic")
                {
                    Magic = i;
                }
                else if (fileReader.GetCell(0, i) == "Arts")
                {
                    Arts = i;
                }
                else if (fileReader.GetCell(0, i) == "Travel")
                {
                    Travel = i;
                }
            }
            //read in the data
            buildingentries = new BuildingEntry[125];
            // The size of 125 makes 124 the highest usable BuildingType index. This allocation
            // happens after the header scan but before any row is read, so each row can call
            // SetUpBuildingEntry on an object that already exists.
            for (int i = 0; i < buildingentries.Length; i++ )
            {
                // A new object per slot; no two building types share one entry.
                buildingentries[i] = new BuildingEntry();
            }
            // Starts at 1 to skip the header row. If the file holds only a header row, the body
            // never runs and every entry keeps its default state.
            for (int i = 1; i < fileReader.GetRowCount(); ++i)
            {
                // JobData.GetStringToJobType turns the Class cell into a job. Its integer value
                // selects the collection, so it must fall within 0 to 13. The job comes from this
                // cell alone, not from the name suffix of the BuildingType.
                JobType_Class job = JobData.GetStringToJobType(fileReader.GetCell(i, classColumn));
                // A Building cell that matches none of the names in GetStringToType comes back as
                // BuildingType.None, and the row's data is then stored at that value's index in
                // both tables.
                BuildingType building = GetStringToType(fileReader.GetCell(i, buildingColumn));
                // Adds the building to its job's set in file order. A building listed on two rows
                // is passed to AddBuildingTypeToThisSet twice, possibly under two different jobs.
                buildingdata_byJob[(int)job].AddBuildingTypeToThisSet(building);

                // The unlock rule is built straight from the raw UnlockKey text;
                // BuildingEntryUnockHandler decides how that text is read.
                BuildingEntryUnockHandler Unlock1 = new BuildingEntryUnockHandler(fileReader.GetCell(i, Unlock));                
                // The icon's source rectangle comes from a single cell, parsed by
                // GalvoVio.StringParser.GetStringToRectangle.
                Rectangle DrawRect = GalvoVio.StringParser.GetStringToRectangle(fileReader.GetCell(i, DrawRectForIcon));
                // Parsed first as decimal, so a cost written with a fractional part still loads.
                // The explicit cast to UInt64 then drops the fraction: 1500.75 becomes 1500.
                // Convert.ToDecimal throws FormatException on text that is not a number. The cast
                // throws OverflowException for a value below zero, such as -5, or one above
                // UInt64.MaxValue.
                UInt64 Cost = (UInt64)Convert.ToDecimal(fileReader.GetCell(i, BaseCost));
                // The curve must be written as a whole number: Convert.ToInt32 throws
                // FormatException on text such as 1.5.
                int Curve = Convert.ToInt32(fileReader.GetCell(i, CurveValue));
                // The file stores ten times the real rate, so a cell holding 15 gives 1.5 gold per
                // second and 3 gives 0.3. The cell must hold a whole number, since Convert.ToInt32
                // rejects text with a decimal point.
                float GoldPerSecond = Convert.ToInt32(fileReader.GetCell(i, GoldPerSecond_DivideByTen)) * 0.1f;
                 FactionPointPack Points =  new FactionPointPack( );
                 // The eight faction cells are passed as raw text in the fixed order Good, Evil,
                 // Science, Industrialization, Environment, Magic, Arts, Travel, and SetFromString
                 // does the parsing. Swapping two arguments here would swap those factions' points
                 // for every building.
                 Points.SetFromString(fileReader.GetCell(i, Good), fileReader.GetCell(i, Evil), fileReader.GetCell(i, Science), fileReader.GetCell(i, Industrialization), fileReader.GetCell(i, Environment), fileReader.GetCell(i, Magic), fileReader.GetCell(i, Arts), fileReader.GetCell(i, Travel));
                
                 // Writes all parsed values into the pre-allocated entry for this building. If two
                 // rows name the same building, SetUpBuildingEntry runs on the same entry once per
                 // row, in file order.
                 buildingentries[(int)building].SetUpBuildingEntry(DrawRect, Cost, Curve, Unlock1, GoldPerSecond, Points);               
               
            }
        }
        /// <summary>
        /// Maps a CSV building name to its BuildingType by comparing it, exactly and
        /// case-sensitively, against each known name in turn. File names mostly lack the class
        /// suffix that the enum value carries: FlyerPrinting gives FlyerPrinting_CC and WatchTower
        /// gives WatchTower_Warlord. A name not listed, including null, returns BuildingType.None.
        /// </summary>
        internal static BuildingType GetStringToType(string Name)
        {
            // Default result, returned unchanged when no branch below matches.
            BuildingType building = BuildingType.None;
            // The names are grouped by class. The first twenty map to BuildingType values ending
            // in _CC, and a file name must match the spelling here letter for letter, for example
            // Endoresements and MicroTargetting.
            if (Name == "FlyerPrinting")
            {
                building = BuildingType.FlyerPrinting_CC;
            }
            else if (Name == "BillboardAdvertising")
            {
                building = BuildingType.BillboardAdvertising_CC;
            }
            else if (Name == "GrassRootsCampaigners")
            {
                building = BuildingType.GrassRootsCampaigners_CC;
            }
            else if (Name == "Autobiography")
            {
                building = BuildingType.Autobiography_CC;
            }
            else if (Name == "RadioAdvertising")
            {
                building = BuildingType.RadioAdvertising_CC;
            }
            else if (Name == "MerchandiseManufacture")
            {
                building = BuildingType.MerchandiseManufacture_CC;
            }
            else if (Name == "MagazineAdvertizing")
            {
                building = BuildingType.MagazineAdvertizing_CC;
            }
            else if (Name == "TVInterviews")
            {
                building = BuildingType.TVInterviews_CC;
            }
            else if (Name == "SocialMediaExperts")
            {
                building = BuildingType.SocialMediaExperts_CC;
            }
            else if (Name == "Copywriters")
            {
                building = BuildingType.Copywriters_CC;
            }
            else if (Name == "TVAdverts")
            {
                building = BuildingType.TVAdverts_CC;
            }
            else if (Name == "Endoresements")
            {
                building = BuildingType.Endoresements_CC;
            }
            else if (Name == "CountrywideTour")
            {
                building = BuildingType.CountrywideTour_CC;
            }
            else if (Name == "SongWriter")
            {
                building = BuildingType.SongWriter_CC;
            }
            else if (Name == "MicroTargetting")
            {
                building = BuildingType.MicroTargetting_CC;
            }
            else if (Name == "NewMediaExperts")
            {
                building = BuildingType.NewMediaExperts_CC;
            }
            else if (Name == "TwitterStrategist")
            {
                building = BuildingType.TwitterStrategist_CC;
            }
            else if (Name == "OfficialPhotographer")
            {
                building = BuildingType.OfficialPhotographer_CC;
            }
            else if (Name == "NewsLiason")
            {
                building = BuildingType.NewsLiason_CC;
            }
            else if (Name == "Votedayreminder")
            {
                building = BuildingType.Votedayreminder_CC;
            }
            else if (Name == "Furnace_Tower")
            {
                // The nine names from Furnace_Tower to Philosophers_Stone use underscores and map
                // to the same name plus the _Alchemist suffix.
                building = BuildingType.Furnace_Tower_Alchemist;
            }
            else if (Name == "Laboratorium")
            {
                building = BuildingType.Laboratorium_Alchemist;
            }
            else if (Name == "Archives_of_Magic")
            {
                building = BuildingType.Archives_of_Magic_Alchemist;
            }
            else if (Name == "Ingridients_Store")
            {
                building = BuildingType.Ingridients_Store_Alchemist;
            }
            else if (Name == "Homunculus")
            {
                building = BuildingType.Homunculus_Alchemist;
            }
            else if (Name == "Rare_Element_Vendor")
            {
                building = BuildingType.Rare_Element_Vendor_Alchemist;
            }
            else if (Name == "Workshop")
            {
                building = BuildingType.Workshop_Alchemist;
            }
            else if (Name == "Transmutation_Circle")
            {
                building = BuildingType.Transmutation_Circle_Alchemist;
            }
            else if (Name == "Philosophers_Stone")
            {
                building = BuildingType.Philosophers_Stone_Alchemist;
            }
            else if (Name == "WatchTower")
            {
                // WatchTower and the seven names after it map to _Warlord values. Siege_Tower,
                // with an underscore, is a different name from SiegeTower further down, which maps
                // to SiegeTower_Viking.
                building = BuildingType.WatchTower_Warlord;
            }
            else if (Name == "Catapults")
            {
                building = BuildingType.Catapults_Warlord;
            }
            else if (Name == "BatteringRam")
            {
                building = BuildingType.BatteringRam_Warlord;
            }
            else if (Name == "Legions_of_doom")
            {
                building = BuildingType.Legions_of_doom_Warlord;
            }
            else if (Name == "TortureChamber")
            {
                building = BuildingType.TortureChamber_Warlord;
            }
            else if (Name == "Siege_Tower")
            {
                building = BuildingType.Siege_Tower_Warlord;
            }
            else if (Name == "Warship")
            {
                building = BuildingType.Warship_Warlord;
            }
            else if (Name == "Skull_Fortress")
            {
                building = BuildingType.Skull_Fortress_Warlord;
            }
            else if (Name == "Dark_Outfitters")
            {
                // The eight names from Dark_Outfitters to Island_Hideout map to _Rogue values,
                // keeping spellings such as Theivery_Store and Assasin_Training.
                building = BuildingType.Dark_Outfitters_Rogue;
            }
            else if (Name == "Poison_Mixoligists")
            {
                building = BuildingType.Poison_Mixoligists_Rogue;
            }
            else if (Name == "Theivery_Store")
            {
                building = BuildingType.Theivery_Store_Rogue;
            }
            else if (Name == "Stealth_School")
            {
                building = BuildingType.Stealth_School_Rogue;
            }
            else if (Name == "Guild_of_Secrecy")
            {
                building = BuildingType.Guild_of_Secrecy_Rogue;
            }
            else if (Name == "Catacombs")
            {
                building = BuildingType.Catacombs_Rogue;
            }
            else if (Name == "Assasin_Training")
            {
                building = BuildingType.Assasin_Training_Rogue;
            }
            else if (Name == "Island_Hideout")
            {
                building = BuildingType.Island_Hideout_Rogue;
            }
            else if (Name == "Luthier")
            {
                // The eight names from Luthier to BardTalesPublishing map to enum values that
                // carry no class suffix and are spelled exactly as in the file, PoetsSocienty
                // included.
                building = BuildingType.Luthier;
            }
            else if (Name == "PoetsSocienty")
            {
                building = BuildingType.PoetsSocienty;
            }
            else if (Name == "NarrativeDesignClass")
            {
                building = BuildingType.NarrativeDesignClass;
            }
            else if (Name == "HistoricalComedyStudies")
            {
                building = BuildingType.HistoricalComedyStudies;
            }
            else if (Name == "Beardologist")
            {
                building = BuildingType.Beardologist;
            }
            else if (Name == "NeutralityTraining")
            {
                building = BuildingType.NeutralityTraining;
            }
            else if (Name == "LibraryOfBardicSecrets")
            {
                building = BuildingType.LibraryOfBardicSecrets;
            }
            else if (Name == "BardTalesPublishing")
            {
                building = BuildingType.BardTalesPublishing;
            }
            else if (Name == "AcrcheryRange")
            {
                // A file cell must read AcrcheryRange, with this spelling, to reach
                // AcrcheryRange_Ranger; ArcheryRange spelled correctly would return None.
                building = BuildingType.AcrcheryRange_Ranger;
            }
            else if (Name == "HuntersLodge")
            {
                building = BuildingType.HuntersLodge_Ranger;
            }
            else if (Name == "TrekGuide")
            {
                building = BuildingType.TrekGuide_Ranger;
            }
            else if (Name == "Camoflauge")
            {
                building = BuildingType.Camoflauge_Ranger;
            }
            else if (Name == "BeastTamer")
            {
                building = BuildingType.BeastTamer_Ranger;
            }
            else if (Name == "Lumberjack")
            {
                building = BuildingType.Lumberjack_Ranger;
            }
            else if (Name == "ParkRangerPost")
            {
                building = BuildingType.ParkRangerPost_Ranger;
            }
            else if (Name == "ForestSanctury")
            {
                building = BuildingType.ForestSanctury_Ranger;
            }
            else if (Name == "Cauldron")
            {
                // Cauldron through RuneStones map to _Sorcerer values.
                building = BuildingType.Cauldron_Sorcerer;
            }
            else if (Name == "StaffCrafting")
            {
                building = BuildingType.StaffCrafting_Sorcerer;
            }
            else if (Name == "BookOfSpells")
            {
                building = BuildingType.BookOfSpells_Sorcerer;
            }
            else if (Name == "CrystalBalls")
            {
                building = BuildingType.CrystalBalls_Sorcerer;
            }
            else if (Name == "Cloaks")
            {
                building = BuildingType.Cloaks_Sorcerer;
            }
            else if (Name == "SpellMastery")
            {
                building = BuildingType.SpellMastery_Sorcerer;
            }
            else if (Name == "ElementalResearch")
            {
                building = BuildingType.ElementalResearch_Sorcerer;
            }
            else if (Name == "RuneStones")
            {
                building = BuildingType.RuneStones_Sorcerer;
            }
            else if (Name == "OldMasterTraining")
            {
                // The Hero group maps OldMasterTraining through HeroesLoot to _Hero values;
                // FinalBoss gives FinalBoss_Hero.
                building = BuildingType.OldMasterTraining_Hero;
            }
            else if (Name == "MoralCode")
            {
                building = BuildingType.MoralCode_Hero;
            }
            else if (Name == "HeroicGarb")
            {
                building = BuildingType.HeroicGarb_Hero;
            }
            else if (Name == "ImprobableAdventure")
            {
                building = BuildingType.ImprobableAdventure_Hero;
            }
            else if (Name == "HeroesJourney")
            {
                building = BuildingType.HeroesJourney_Hero;
            }
            else if (Name == "EpicWeaponShop")
            {
                building = BuildingType.EpicWeaponShop_Hero;
            }
            else if (Name == "FinalBoss")
            {
                building = BuildingType.FinalBoss_Hero;
            }
            else if (Name == "FinalBoss")
            {
                building = BuildingType.FinalBoss_Hero;
            }
            else if (Name == "HeroesLoot")
            {
                building = BuildingType.HeroesLoot_Hero;
            }
            else if (Name == "Steelworks")
            {
                // Steelworks through Colonialism map to _Industrialist values.
                building = BuildingType.Steelworks_Industrialist;
            }
            else if (Name == "Railways")
            {
                building = BuildingType.Railways_Industrialist;
            }
            else if (Name == "TextileFactories")
            {
                building = BuildingType.TextileFactories_Industrialist;
            }
            else if (Name == "Shipyards")
            {
                building = BuildingType.Shipyards_Industrialist;
            }
            else if (Name == "Pompousness")
            {
                building = BuildingType.Pompousness_Industrialist;
            }
            else if (Name == "PrintingPress")
            {
                building = BuildingType.PrintingPress_Industrialist;
            }
            else if (Name == "Airships")
            {
                building = BuildingType.Airships_Industrialist;
            }
            else if (Name == "Colonialism")
            {
                building = BuildingType.Colonialism_Industrialist;
            }
            else if (Name == "BoatYard")
            {
                // BoatYard through WorldDomination map to _Viking values.
                building = BuildingType.BoatYard_Viking;
            }
            else if (Name == "RecruitmentCamp")
            {
                building = BuildingType.RecruitmentCamp_Viking;
            }
            else if (Name == "Forge")
            {
                building = BuildingType.Forge_Viking;
            }
            else if (Name == "SiegeTower")
            {
                building = BuildingType.SiegeTower_Viking;
            }
            else if (Name == "RaidBeach")
            {
                building = BuildingType.RaidBeach_Viking;
            }
            else if (Name == "LongShips")
            {
                building = BuildingType.LongShips_Viking;
            }
            else if (Name == "Valhalla")
            {
                building = BuildingType.Valhalla_Viking;
            }
            else if (Name == "WorldDomination")
            {
                building = BuildingType.WorldDomination_Viking;
            }
            else if (Name == "CoffinMaker")
            {
                // CoffinMaker through VampiricDestiny map to _Vampire values.
                building = BuildingType.CoffinMaker_Vampire;
            }
            else if (Name == "SunlightDefences")
            {
                building = BuildingType.SunlightDefences_Vampire;
            }
            else if (Name == "Castle")
            {
                building = BuildingType.Castle_Vampire;
            }
            else if (Name == "EmoSparkles")
            {
                building = BuildingType.EmoSparkles_Vampire;
            }
            else if (Name == "Dentist")
            {
                building = BuildingType.Dentist_Vampire;
            }
            else if (Name == "BatCave")
            {
                building = BuildingType.BatCave_Vampire;
            }
            else if (Name == "BloodBank")
            {
                building = BuildingType.BloodBank_Vampire;
            }
            else if (Name == "VampiricDestiny")
            {
                building = BuildingType.VampiricDestiny_Vampire;
            }
            else if (Name == "HighElements")
            {
                // HighElements through TheLastNinja map to _Ninja values.
                building = BuildingType.HighElements_Ninja;
            }
            else if (Name == "ShurikenPractice")
            {
                building = BuildingType.ShurikenPractice_Ninja;
            }
            else if (Name == "Dojo")
            {
                building = BuildingType.Dojo_Ninja;
            }
            else if (Name == "ScrollsOfWisdom")
            {
                building = BuildingType.ScrollsOfWisdom_Ninja;
            }
            else if (Name == "KatanaTraining")
            {
                building = BuildingType.KatanaTraining_Ninja;
            }
            else if (Name == "TurtleHatchery")
            {
                building = BuildingType.TurtleHatchery_Ninja;
            }
            else if (Name == "BambooForest")
            {
                building = BuildingType.BambooForest_Ninja;
            }
            else if (Name == "TheLastNinja")
            {
                building = BuildingType.TheLastNinja_Ninja;
            }
            else if (Name == "PirateGalleon")
            {
                // PirateGalleon through TreasureIsland map to _Pirate values.
                building = BuildingType.PirateGalleon_Pirate;
            }
            else if (Name == "Planks")
            {
                building = BuildingType.Planks_Pirate;
            }
            else if (Name == "CannonMakers")
            {
                building = BuildingType.CannonMakers_Pirate;
            }
            else if (Name == "ParrotTrainer")
            {
                building = BuildingType.ParrotTrainer_Pirate;
            }
            else if (Name == "ClicheCostumers")
            {
                building = BuildingType.ClicheCostumers_Pirate;
            }
            else if (Name == "TreasureMap")
            {
                building = BuildingType.TreasureMap_Pirate;
            }
            else if (Name == "SoftwarePirates")
            {
                building = BuildingType.SoftwarePirates_Pirate;
            }
            else if (Name == "TreasureIsland")
            {
                building = BuildingType.TreasureIsland_Pirate;
            }
            else if (Name == "WeaponsResearch")
            {
                // WeaponsResearch through NuclearPropulsion map to _AtomicScience values.
                building = BuildingType.WeaponsResearch_AtomicScience;
            }
            else if (Name == "PowerPlants")
            {
                building = BuildingType.PowerPlants_AtomicScience;
            }
            else if (Name == "UraniumMine")
            {
                building = BuildingType.UraniumMine_AtomicScience;
            }
            else if (Name == "MedicalResearch")
            {
                building = BuildingType.MedicalResearch_AtomicScience;
            }
            else if (Name == "ContaminationCleanUp")
            {
                building = BuildingType.ContaminationCleanUp_AtomicScience;
            }
            else if (Name == "ColdFusion")
            {
                building = BuildingType.ColdFusion_AtomicScience;
            }
            else if (Name == "HalfLifePredictor")
            {
                building = BuildingType.HalfLifePredictor_AtomicScience;
            }
            else if (Name == "NuclearPropulsion")
            {
                building = BuildingType.NuclearPropulsion_AtomicScience;
            }
            else if (Name == "BuildingCount")
            {
                building = BuildingType.Any;
            }
            // Returns None when nothing matched; LoadBuildingData uses the result directly as an
            // index into both tables.
            return building;
        }
        /// <summary>
        /// Produces the upper-cased display name for a building. It maps the type to a StringID,
        /// fetches the text under the Building category through Localization.GetText, and calls
        /// ToUpper, which follows the current culture's casing rules.
        /// </summary>
        internal static string GetBuildingTypeToString(BuildingType buildingtype)
        {
            return Localization.Localization.GetText("Building", GetBuildingTypeToStringIDForName(buildingtype)).ToUpper();
        }
        /// <summary>
        /// Maps a BuildingType to the StringID of its display name. Types with no case below, such
        /// as None and Any, fall through to the StringID.Count default instead of throwing.
        /// </summary>
        internal static StringID GetBuildingTypeToStringIDForName(BuildingType building)
        {
            // StringID.Count is the value returned for any building type that no case handles.
            StringID name =  StringID.Count;
            switch (building)
            {
                // The twenty _CC cases keep the suffix in the StringID name. Their order differs
                // from GetStringToType, for example Autobiography_CC comes after TVInterviews_CC
                // here, which is harmless because a switch picks its case by value, not by
                // position.
                case BuildingType.FlyerPrinting_CC:
                    name = StringID.FlyerPrinting_CC;
                    break;
                case BuildingType.BillboardAdvertising_CC:
                    name = StringID.BillboardAdvertising_CC;
                    break;
                case BuildingType.GrassRootsCampaigners_CC:
                    name = StringID.GrassRootsCampaigners_CC;
                    break;
                case BuildingType.RadioAdvertising_CC:
                    name = StringID.RadioAdvertising_CC;
                    break;
                case BuildingType.MerchandiseManufacture_CC:
                    name = StringID.MerchandiseManufacture_CC;
                    break;
                case BuildingType.MagazineAdvertizing_CC:
                    name = StringID.MagazineAdvertizing_CC;
                    break;
                case BuildingType.TVInterviews_CC:
                    name = StringID.TVInterviews_CC;
                    break;
                case BuildingType.Autobiography_CC:
                    name = StringID.Autobiography_CC;
                    break;
                case BuildingType.SocialMediaExperts_CC:
                    name = StringID.SocialMediaExperts_CC;
                    break;
                case BuildingType.Copywriters_CC:
                    name = StringID.Copywriters_CC;
                    break;
                case BuildingType.TVAdverts_CC:
                    name = StringID.TVAdverts_CC;
                    break;
                case BuildingType.Endoresements_CC:
                    name = StringID.Endoresements_CC;
                    break;
                case BuildingType.CountrywideTour_CC:
                    name = StringID.CountrywideTour_CC;
                    break;
                case BuildingType.SongWriter_CC:
                    name = StringID.SongWriter_CC;
                    break;
                case BuildingType.MicroTargetting_CC:
                    name = StringID.MicroTargetting_CC;
                    break;
                case BuildingType.NewMediaExperts_CC:
                    name = StringID.NewMediaExperts_CC;
                    break;
                case BuildingType.TwitterStrategist_CC:
                    name = StringID.TwitterStrategist_CC;
                    break;
                case BuildingType.OfficialPhotographer_CC:
                    name = StringID.OfficialPhotographer_CC;
                    break;
                case BuildingType.NewsLiason_CC:
                    name = StringID.NewsLiason_CC;
                    break;
                case BuildingType.Votedayreminder_CC:
                    name = StringID.Votedayreminder_CC;
                    break;
                // From the Alchemist group onward the StringID drops the class suffix:
                // Furnace_Tower_Alchemist maps to StringID.Furnace_Tower.
                case BuildingType.Furnace_Tower_Alchemist:
                    name = StringID.Furnace_Tower;
                    break;
                case BuildingType.Laboratorium_Alchemist:
                    name = StringID.Laboratorium;
                    break;
                case BuildingType.Archives_of_Magic_Alchemist:
                    name = StringID.Archives_of_Magic;
                    break;
                case BuildingType.Ingridients_Store_Alchemist:
                    name = StringID.Ingridients_Store;
                    break;
                case BuildingType.Homunculus_Alchemist:
                    name = StringID.Homunculus;
                    break;
                case BuildingType.Rare_Element_Vendor_Alchemist:
                    name = StringID.Rare_Element_Vendor;
                    break;
                case BuildingType.Workshop_Alchemist:
                    name = StringID.Workshop;
                    break;
                case BuildingType.Transmutation_Circle_Alchemist:
                    name = StringID.Transmutation_Circle;
                    break;
                case BuildingType.Philosophers_Stone_Alchemist:
                    name = StringID.Philosophers_Stone;
                    break;
                case BuildingType.WatchTower_Warlord:
                    name = StringID.WatchTower;
                    break;
                case BuildingType.Catapults_Warlord:
                    name = StringID.Catapults;
                    break;
                case BuildingType.BatteringRam_Warlord:
                    name = StringID.BatteringRam;
                    break;
                case BuildingType.Legions_of_doom_Warlord:
                    name = StringID.Legions_of_doom;
                    break;
                case BuildingType.TortureChamber_Warlord:
                    name = StringID.TortureChamber;
                    break;
                case BuildingType.Siege_Tower_Warlord:
                    name = StringID.Siege_Tower;
                    break;
                case BuildingType.Warship_Warlord:
                    name = StringID.Warship;
                    break;
                case BuildingType.Skull_Fortress_Warlord:
                    name = StringID.Skull_Fortress;
                    break;
                case BuildingType.Dark_Outfitters_Rogue:
                    name = StringID.Dark_Outfitters;
                    break;
                case BuildingType.Poison_Mixoligists_Rogue:
                    name = StringID.Poison_Mixoligists;
                    break;
                case BuildingType.Theivery_Store_Rogue:
                    name = StringID.Theivery_Store;
                    break;
                case BuildingType.Stealth_School_Rogue:
                    name = StringID.Stealth_School;
                    break;
                case BuildingType.Guild_of_Secrecy_Rogue:
                    name = StringID.Guild_of_Secrecy;
                    break;
                case BuildingType.Catacombs_Rogue:
                    name = StringID.Catacombs;
                    break;
                case BuildingType.Assasin_Training_Rogue:
                    name = StringID.Assasin_Training;
                    break;
                case BuildingType.Island_Hideout_Rogue:
                    name = StringID.Island_Hideout;
                    break;
                // The suffix-free building types map to StringIDs with exactly the same name, for
                // example Luthier to StringID.Luthier.
                case BuildingType.Luthier:
                    name = StringID.Luthier;
                    break;
                case BuildingType.PoetsSocienty:
                    name = StringID.PoetsSocienty;
                    break;
                case BuildingType.NarrativeDesignClass:
                    name = StringID.NarrativeDesignClass;
                    break;
                case BuildingType.HistoricalComedyStudies:
                    name = StringID.HistoricalComedyStudies;
                    break;
                case BuildingType.Beardologist:
                    name = StringID.Beardologist;
                    break;
                case BuildingType.NeutralityTraining:
                    name = StringID.NeutralityTraining;
                    break;
                case BuildingType.LibraryOfBardicSecrets:
                    name = StringID.LibraryOfBardicSecrets;
                    break;
                case BuildingType.BardTalesPublishing:
                    name = StringID.BardTalesPublishing;
                    break;
                // The StringID spelling differs from the enum here: AcrcheryRange_Ranger maps to
                // StringID.ArcheryRange.
                case BuildingType.AcrcheryRange_Ranger:
                    name = StringID.ArcheryRange;
                    break;
                case BuildingType.HuntersLodge_Ranger:
                    name = StringID.HuntersLodge;
                    break;
                case BuildingType.TrekGuide_Ranger:
                    name = StringID.TrekGuide;
                    break;
                case BuildingType.Camoflauge_Ranger:
                    name = StringID.Camoflauge;
                    break;
                case BuildingType.BeastTamer_Ranger:
                    name = StringID.BeastTamer;
                    break;
                case BuildingType.Lumberjack_Ranger:
                    name = StringID.Lumberjack;
                    break;
                case BuildingType.ParkRangerPost_Ranger:
                    name = StringID.ParkRangerPost;
                    break;
                case BuildingType.ForestSanctury_Ranger:
                    name = StringID.ForestSanctury;
                    break;
                case BuildingType.Cauldron_Sorcerer:
                    name = StringID.Cauldron;
                    break;
                case BuildingType.StaffCrafting_Sorcerer:
                    name = StringID.StaffCrafting;
                    break;
                case BuildingType.BookOfSpells_Sorcerer:
                    name = StringID.BookOfSpells;
                    break;
                case BuildingType.CrystalBalls_Sorcerer:
                    name = StringID.CrystalBalls;
                    break;
                case BuildingType.Cloaks_Sorcerer:
                    name = StringID.Cloaks;
                    break;
                case BuildingType.SpellMastery_Sorcerer:
                    name = StringID.SpellMastery;
                    break;
                case BuildingType.ElementalResearch_Sorcerer:
                    name = StringID.ElementalResearch;
                    break;
                case BuildingType.RuneStones_Sorcerer:
                    name = StringID.RuneStones;
                    break;
                case BuildingType.OldMasterTraining_Hero:
                    name = StringID.OldMasterTraining;
                    break;
                case BuildingType.MoralCode_Hero:
                    name = StringID.MoralCode;
                    break;
                case BuildingType.HeroicGarb_Hero:
                    name = StringID.HeroicGarb;
                    break;
                case BuildingType.ImprobableAdventure_Hero:
                    name = StringID.ImprobableAdventure;
                    break;
                case BuildingType.HeroesJourney_Hero:
                    name = StringID.HeroesJourney;
                    break;
                case BuildingType.EpicWeaponShop_Hero:
                    name = StringID.EpicWeaponShop;
                    break;
                case BuildingType.FinalBoss_Hero:
                    name = StringID.FinalBoss;
                    break;
                case BuildingType.HeroesLoot_Hero:
                    name = StringID.HeroesLoot;
                    break;
                case BuildingType.Steelworks_Industrialist:
                    name = StringID.Steelworks;
                    break;
                case BuildingType.Railways_Industrialist:
                    name = StringID.Railways;
                    break;
                case BuildingType.TextileFactories_Industrialist:
                    name = StringID.TextileFactories;
                    break;
                case BuildingType.Shipyards_Industrialist:
                    name = StringID.Shipyards;
                    break;
                case BuildingType.Pompousness_Industrialist:
                    name = StringID.Pompousness;
                    break;
                case BuildingType.PrintingPress_Industrialist:
                    name = StringID.PrintingPress;
                    break;
                case BuildingType.Airships_Industrialist:
                    name = StringID.Airships;
                    break;
                case BuildingType.Colonialism_Industrialist:
                    name = StringID.Colonialism;
                    break;
                case BuildingType.BoatYard_Viking:
                    name = StringID.BoatYard;
                    break;
                case BuildingType.RecruitmentCamp_Viking:
                    name = StringID.RecruitmentCamp;
                    break;
                case BuildingType.Forge_Viking:
                    name = StringID.Forge;
                    break;
                // SiegeTower_Viking and Siege_Tower_Warlord stay distinct through to their names,
                // mapping to StringID.SiegeTower and StringID.Siege_Tower respectively.
                case BuildingType.SiegeTower_Viking:
                    name = StringID.SiegeTower;
                    break;
                case BuildingType.RaidBeach_Viking:
                    name = StringID.RaidBeach;
                    break;
                case BuildingType.LongShips_Viking:
                    name = StringID.LongShips;
                    break;
                case BuildingType.Valhalla_Viking:
                    name = StringID.Valhalla;
                    break;
                case BuildingType.WorldDomination_Viking:
                    name = StringID.WorldDomination;
                    break;
                case BuildingType.CoffinMaker_Vampire:
                    name = StringID.CoffinMaker;
                    break;
                case BuildingType.SunlightDefences_Vampire:
                    name = StringID.SunlightDefences;
                    break;
                case BuildingType.Castle_Vampire:
                    name = StringID.Castle;
                    break;
                case BuildingType.EmoSparkles_Vampire:
                    name = StringID.EmoSparkles;
                    break;
                case BuildingType.Dentist_Vampire:
                    name = StringID.Dentist;
                    break;
                case BuildingType.BatCave_Vampire:
                    name = StringID.BatCave;
                    break;
                case BuildingType.BloodBank_Vampire:
                    name = StringID.BloodBank;
                    break;
                case BuildingType.VampiricDestiny_Vampire:
                    name = StringID.VampiricDestiny;
                    break;
                case BuildingType.HighElements_Ninja:
                    name = StringID.HighElements;
                    break;
                case BuildingType.ShurikenPractice_Ninja:
                    name = StringID.ShurikenPractice;
                    break;
                case BuildingType.Dojo_Ninja:
                    name = StringID.Dojo;
                    break;
                case BuildingType.ScrollsOfWisdom_Ninja:
                    name = StringID.ScrollsOfWisdom;
                    break;
                case BuildingType.KatanaTraining_Ninja:
                    name = StringID.KatanaTraining;
                    break;
                case BuildingType.TurtleHatchery_Ninja:
                    name = StringID.TurtleHatchery;
                    break;
                case BuildingType.BambooForest_Ninja:
                    name = StringID.BambooForest;
                    break;
                case BuildingType.TheLastNinja_Ninja:
                    name = StringID.TheLastNinja;
                    break;
                case BuildingType.PirateGalleon_Pirate:
                    name = StringID.PirateGalleon;
                    break;
                case BuildingType.Planks_Pirate:
                    name = StringID.Planks;
                    break;
                case BuildingType.CannonMakers_Pirate:
                    name = StringID.CannonMakers;
                    break;
                case BuildingType.ParrotTrainer_Pirate:
                    name = StringID.ParrotTrainer;
                    break;
                case BuildingType.ClicheCostumers_Pirate:
                    name = StringID.ClicheCostumers;
                    break;
                case BuildingType.TreasureMap_Pirate:
                    name = StringID.TreasureMap;
                    break;
                case BuildingType.SoftwarePirates_Pirate:
                    name = StringID.SoftwarePirates;
                    break;
                case BuildingType.TreasureIsland_Pirate:
                    name = StringID.TreasureIsland;
                    break;
                case BuildingType.WeaponsResearch_AtomicScience:
                    name = StringID.WeaponsResearch;
                    break;
                case BuildingType.PowerPlants_AtomicScience:
                    name = StringID.PowerPlants;
                    break;
                case BuildingType.UraniumMine_AtomicScience:
                    name = StringID.UraniumMine;
                    break;
                case BuildingType.MedicalResearch_AtomicScience:
                    name = StringID.MedicalResearch;
                    break;
                case BuildingType.ContaminationCleanUp_AtomicScience:
                    name = StringID.ContaminationCleanUp;
                    break;
                case BuildingType.ColdFusion_AtomicScience:
                    name = StringID.ColdFusion;
                    break;
                case BuildingType.HalfLifePredictor_AtomicScience:
                    name = StringID.HalfLifePredictor;
                    break;
                // NuclearPropulsion_AtomicScience is the last handled type. A BuildingType added
                // later needs both a case here and a name branch in GetStringToType; without them
                // its rows load at None's index and its name lookup gets StringID.Count.
                case BuildingType.NuclearPropulsion_AtomicScience:
                    name = StringID.NuclearPropulsion;
                    break;
            }
            return name;
        }
    }
}
