/*
 * Gives every localized text an integer ID in one public enum, grouped by blank lines but numbered
 * straight through from None at 0 to Count at the end. Because the values are positional, adding
 * or removing a member shifts every later ID, and any integer form of those IDs kept elsewhere
 * stops matching. Count equals the number of members above it, None included.
 */
namespace CampaignClicker.Localization.Languages
{
    public enum StringID
    {
        /// <summary>
        /// None is 0, so a default or zeroed StringID reads as None rather than as real text.
        /// </summary>
        None,
        /// <summary>
        /// The first group runs from BasicHousing at 1 to School at 10.
        /// </summary>
        BasicHousing,
        KnightTraining,
        VegetableFarm,
        BlackSmiths,
        Mine,
        Livestock_Farm,
        Stable,
        Market,
        Kitchen,
        School,

        TaxCollectors,
        Butchers,
        MagiciansCircle,
        Armoury,

        PhilosophersMeeting,
        Furnace_Tower,
        Laboratorium,
        Archives_of_Magic,
        Ingridients_Store,
        Homunculus,
        Rare_Element_Vendor,
        Workshop,
        Transmutation_Circle,
        Philosophers_Stone,

        WatchTower,
        Catapults,
        BatteringRam,
        Legions_of_doom,
        TortureChamber,
        Siege_Tower,
        Warship,
        Skull_Fortress,
        Dark_Outfitters,
        Poison_Mixoligists,

        Theivery_Store,
        Stealth_School,
        Guild_of_Secrecy,
        Catacombs,
        Assasin_Training,
        Island_Hideout,

        Luthier,
        PoetsSocienty,
        NarrativeDesignClass,
        HistoricalComedyStudies,
        Beardologist,

        NeutralityTraining,
        LibraryOfBardicSecrets,
        BardTalesPublishing,

        ArcheryRange,
        HuntersLodge,
        TrekGuide,
        Camoflauge,
        BeastTamer,

        Lumberjack,
        ParkRangerPost,
        ForestSanctury,

        Cauldron,
        StaffCrafting,
        BookOfSpells,
        CrystalBalls,
        Cloaks,

        SpellMastery,
        ElementalResearch,
        RuneStones,


        OldMasterTraining,
        MoralCode,
        HeroicGarb,
        ImprobableAdventure,

        HeroesJourney,

        EpicWeaponShop,

        FinalBoss,
        HeroesLoot,



        Steelworks,
        Railways,
        TextileFactories,
        Shipyards,

        Pompousness,
        PrintingPress,
        Airships,
        Colonialism,

        BoatYard,
        RecruitmentCamp,
        Forge,
        SiegeTower,

        RaidBeach,
        LongShips,
        Valhalla,
        WorldDomination,


        CoffinMaker,
        SunlightDefences,
        Castle,

        EmoSparkles,
        Dentist,
        BatCave,
        BloodBank,
        VampiricDestiny,
        HighElements,

        ShurikenPractice,
        Dojo,
        ScrollsOfWisdom,

        KatanaTraining,
        TurtleHatchery,
        BambooForest,
        TheLastNinja,

        PirateGalleon,
        Planks,
        CannonMakers,
        ParrotTrainer,

        ClicheCostumers,
        TreasureMap,
        SoftwarePirates,
        TreasureIsland,

        WeaponsResearch,
        PowerPlants,
        UraniumMine,
        MedicalResearch,
        ContaminationCleanUp,
        ColdFusion,
        HalfLifePredictor,
        NuclearPropulsion,

        Cost_forBuilding,

        UnknownBuilding,
        UnknownBuildingInfo,

        /// <summary>
        /// The eight Points members are consecutive from GoodPoints to ExplorationPoints, so
        /// GoodPoints plus n gives the nth one after it.
        /// </summary>
        GoodPoints,
        EvilPoints,
        SciencePoints,
        InductryPoints,
        EnvironmentalismPoints,
        MagicPoints,
        ArtsPoints,
        ExplorationPoints,

        CareerUnknonHeading,
        CareerUnknonIntro,
        FactionPointsInfo,
        CareerUnlocked,
        CareerPreviouslySeen,
        CareerAvailable,
        CareerLocked,

        /// <summary>
        /// The 14 Job_ members run unbroken from Job_BaseCastle to Job_AtomicScience, so
        /// Job_BaseCastle plus k reaches the kth job after it; for example, plus 2 gives
        /// Job_Warlord.
        /// </summary>
        Job_BaseCastle,
        Job_Alchemist,
        Job_Warlord,
        Job_Rogue,
        Job_Bard,
        Job_Ranger,
        Job_Sorcerer,
        Job_Hero,
        Job_Industrialist,
        Job_Viking,
        Job_Vampire,
        Job_Ninja,
        Job_Pirate,
        Job_AtomicScience,

        /// <summary>
        /// The six CareerUnlocked variants are consecutive, starting with
        /// CareerUnlocked_NeverAttempted.
        /// </summary>
        CareerUnlocked_NeverAttempted,
        CareerUnlockedPreviouslyPlayedA,
        CareerUnlockedPreviouslyPlayedB,
        CareerUnlockedPreviouslyFinished,
        CareerUnlockedPreviouslyFinishedGood,
        CareerUnlockedPreviouslyFinishedEvil,


        /// <summary>
        /// Seven tab labels in order, from Buildings_Tab to Options_Tab.
        /// </summary>
        Buildings_Tab,
        Upgrades_Tab,
        Jobs_Or_Ascension_Tab_Job,
        Jobs_Or_Ascension_Tab_Ascen,
        HeroesOfTime_Tab,
        Trophies_Tab,
        Options_Tab,

        BuyCursor,
        Buy,



        Buildings_Purchased,
        GPS_PerStructure,
        UpgradesPurchased,
        Affinity,
        GPS_Total,
        Neutral,
        AvailableUpgrades,
        PurchasedUpGrades,

        UpgradePurchased,
        Purchased,

        OK,

        TakeJob,
        TakeJobDesc,
        TakeJobDescTwo,


        Cancel,

        UpgradeMul,

        /// <summary>
        /// Each hero's name is followed directly by its Desc entry, and the 13 pairs keep the same
        /// order as HeroOfTime. A hero's name ID is therefore RobinHood plus twice its HeroOfTime
        /// value, and its Desc is one more; Merlin, hero 2, is RobinHood plus 4.
        /// </summary>
        RobinHood,
        RobinHoodDesc,
        Newton,
        NewtonDesc,
        Merlin,
        MerlinDesc,
        Dracula,
        DraculaDesc,
        Bowie,
        BowieDesc,
        Genghiskhan,
        GenghiskhanDesc,
        VikingEric,
        VikingEricDesc,
        Zoro,
        ZoroDesc,
        Beowulf,
        BeowulfDesc,
        IronGiant,
        IronGiantDesc,
        HattoriHanzo,
        HattoriHanzoDesc,
        BlackBeard,
        BlackBeardDesc,
        MarieCurie,
        MarieCurieDesc,

        /// <summary>
        /// Ascend, AscendInfo, AscendInfo2, CrsytalInfo, AscendSummary and AscendSummary2 form one
        /// consecutive block of six.
        /// </summary>
        Ascend,
        AscendInfo,
         AscendInfo2,
        CrsytalInfo,
        AscendSummary,
        AscendSummary2,

        AchievementLocked,
        AchievmentLockedSentence,


        LockedNeutralCareer,
        LockedKnownCraeerPtOne,
        LockedKnownCraeerPtTwo,
        LockedKnownCraeerPtTwoGoodFaction,
        LockedKnownCraeerPtTwoEvilFaction,

        /// <summary>
        /// The three AchievementComplete texts run Neutral, Evil, Good, which is not the Good, Evil
        /// order used by AchievementOverLay.
        /// </summary>
        AchievementCompleteNeutral,
        AchievementCompleteEvil,
        AchievementCompleteGood,

        SpecialHeader,
        SpecialTapsMultiplier,
        SpecialTime,
        SpecialShower,
        SpecialBuildingsMultiplier,
        WatchAd,

        AddErrorHeading,
        AdErrorDesc,


        AdExitEarlyHeader,
        AdExitEarlyDesc,

        AdCompleteSpecialHeader,
        AdCompleteSpecialDesc,

        SpecialCash,
        SpecialGold,
        SpecialTimeCrystals,

        TimeCrystals,
        SpecialBuildings,
        SpecialBuildingsPartTwo,

        RateGameHeading,
        RateGameText,

        ShareToFacebookHeading,
        ShareTofacbooktext,

        ShareToTwitterHeader,
        ShareToTwitterText,


        /// <summary>
        /// MakeADifference01 to MakeADifference10 are consecutive, so MakeADifference01 plus n
        /// minus 1 gives the nth; the tenth is MakeADifference01 plus 9.
        /// </summary>
        MakeADifference01,
        MakeADifference02,
        MakeADifference03,
        MakeADifference04,
        MakeADifference05,
        MakeADifference06,
        MakeADifference07,
        MakeADifference08,
        MakeADifference09,
        MakeADifference10,
        
        /// <summary>
        /// ChooseParty comes before the singular and plural party names, in the order Democrat,
        /// Democrats, Republican, Republicans.
        /// </summary>
        ChooseParty,
        Democrat,
        Democrats,
        Republican,
        Republicans,

        SecretServceWelcome01,
        Tutorial01_Tap,
        /// <summary>
        /// FlyerPrinting_CC through Votedayreminder_CC are 19 consecutive entries, followed by the
        /// two TwitterBird texts.
        /// </summary>
        FlyerPrinting_CC,
        BillboardAdvertising_CC,
        GrassRootsCampaigners_CC,
        RadioAdvertising_CC,
        MerchandiseManufacture_CC,
        MagazineAdvertizing_CC,
        TVInterviews_CC,
        SocialMediaExperts_CC,
        Copywriters_CC,
        TVAdverts_CC,
        Endoresements_CC,
        CountrywideTour_CC,
        SongWriter_CC,
        MicroTargetting_CC,
        NewMediaExperts_CC,
        TwitterStrategist_CC,
        OfficialPhotographer_CC,
        NewsLiason_CC,
        Votedayreminder_CC,
        TwitterBird_CC,
        TwitterBird_CC02,

        GlobalLandslides_CC,
        LandSlide_MenuA_CC,
        LandSlide_MenuB_CC,
        Options_MusicVol,
        Options_SFXVol,
        Options_DisableTitter_CC,
        About,
        About_CC,
        /// <summary>
        /// On and Off are adjacent, so Off is On plus 1.
        /// </summary>
        On, 
        Off,
        Autobiography_CC,
        CollectingCoins_CC,
        LandslideReady_CC,
        KeepOn,

        Earn,

        nextlandslide,
        votingsOver_CC,
        multipliers_CC,
        multipliersD1_CC,
        multipliersD2_CC,
        getmultipliers_CC,
        getmultipliers1_CC,
        timetravel,
        timetraveldescription,

        ExtraTime,
        StartNewCamp,



        /// <summary>
        /// Kept last, Count equals the number of members above it, None at 0 included, so it grows
        /// by one for each ID added before it.
        /// </summary>
        Count
    }
}
