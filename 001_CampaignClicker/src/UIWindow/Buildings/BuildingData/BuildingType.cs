/*
 * Lists every building the game offers and the kinds of faction point. Each value is numbered
 * implicitly from zero in the order it is declared. Buildings are grouped by class, and markers
 * such as Count come after the real entries, so the real entries fill the range 0 to Count - 1.
 */
namespace CampaignClicker.UIWindow.Buildings.BuildingData
{
    internal enum BuildingType
    {
        /// <summary>
        /// The first twenty entries form one unlabelled group. Each labelled class group after it
        /// holds eight entries, except the Alchemist group, which holds nine.
        /// </summary>
        FlyerPrinting_CC,
        BillboardAdvertising_CC,
        GrassRootsCampaigners_CC,
        MerchandiseManufacture_CC,
        RadioAdvertising_CC,
        MagazineAdvertizing_CC,
        TVInterviews_CC,
        Autobiography_CC,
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

        // ALCHEMIST
        Furnace_Tower_Alchemist,
        Laboratorium_Alchemist,
        Archives_of_Magic_Alchemist,
        Ingridients_Store_Alchemist,
        Homunculus_Alchemist,
        Rare_Element_Vendor_Alchemist,
        Workshop_Alchemist,
        Transmutation_Circle_Alchemist,
        Philosophers_Stone_Alchemist,

        // WARLORD
        WatchTower_Warlord,
        Catapults_Warlord,
        BatteringRam_Warlord,
        Legions_of_doom_Warlord,
        TortureChamber_Warlord,
        Siege_Tower_Warlord,
        Warship_Warlord,
        Skull_Fortress_Warlord,

        // ROGUE
        Dark_Outfitters_Rogue,
        Poison_Mixoligists_Rogue,
        Theivery_Store_Rogue,
        Stealth_School_Rogue,
        Guild_of_Secrecy_Rogue,
        Catacombs_Rogue,
        Assasin_Training_Rogue,
        Island_Hideout_Rogue,

        // BARD
        Luthier,
        PoetsSocienty,
        NarrativeDesignClass,
        HistoricalComedyStudies,
        Beardologist,
        NeutralityTraining,
        LibraryOfBardicSecrets,
        BardTalesPublishing,

        // Ranger
        AcrcheryRange_Ranger,
        HuntersLodge_Ranger,
        TrekGuide_Ranger,
        Camoflauge_Ranger,
        BeastTamer_Ranger,
        Lumberjack_Ranger,
        ParkRangerPost_Ranger,
        ForestSanctury_Ranger,


        //Sorcerer
        Cauldron_Sorcerer,
        StaffCrafting_Sorcerer,
        BookOfSpells_Sorcerer,
        CrystalBalls_Sorcerer,
        Cloaks_Sorcerer,
        SpellMastery_Sorcerer,
        ElementalResearch_Sorcerer,
        RuneStones_Sorcerer,

        //hero
        OldMasterTraining_Hero,
        MoralCode_Hero,
        HeroicGarb_Hero,
        ImprobableAdventure_Hero,
        HeroesJourney_Hero,
        EpicWeaponShop_Hero,
        FinalBoss_Hero,
        HeroesLoot_Hero,

        // Indystralist
        Steelworks_Industrialist,
        Railways_Industrialist,
        TextileFactories_Industrialist,
        Shipyards_Industrialist,
        Pompousness_Industrialist,
        PrintingPress_Industrialist,
        Airships_Industrialist,
        Colonialism_Industrialist,

        // Viking
        BoatYard_Viking,
        RecruitmentCamp_Viking,
        Forge_Viking,
        SiegeTower_Viking,
        RaidBeach_Viking,
        LongShips_Viking,
        Valhalla_Viking,
        WorldDomination_Viking,

        //Vampire
        CoffinMaker_Vampire,
        SunlightDefences_Vampire,
        Castle_Vampire,
        EmoSparkles_Vampire,
        Dentist_Vampire,
        BatCave_Vampire,
        BloodBank_Vampire,
        VampiricDestiny_Vampire,

        //Ninja
        HighElements_Ninja,
        ShurikenPractice_Ninja,
        Dojo_Ninja,
        ScrollsOfWisdom_Ninja,
        KatanaTraining_Ninja,
        TurtleHatchery_Ninja,
        BambooForest_Ninja,
        TheLastNinja_Ninja,

        //Pirate
        PirateGalleon_Pirate,
        Planks_Pirate,
        CannonMakers_Pirate,
        ParrotTrainer_Pirate,
        ClicheCostumers_Pirate,
        TreasureMap_Pirate,
        SoftwarePirates_Pirate,
        TreasureIsland_Pirate,

        //Atomic Science
        WeaponsResearch_AtomicScience,
        PowerPlants_AtomicScience,
        UraniumMine_AtomicScience,
        MedicalResearch_AtomicScience,
        ContaminationCleanUp_AtomicScience,
        ColdFusion_AtomicScience,
        HalfLifePredictor_AtomicScience,
        NuclearPropulsion_AtomicScience,

        /// <summary>
        /// Count = 125 (20 + 9 + 12 groups × 8). It is one past the last real building, so it
        /// equals the number of buildings. Adding, removing or reordering any entry above changes
        /// Count and the value of every later entry.
        /// </summary>
        Count,
        /// <summary>
        /// None, Any and Cursor come after Count. They fall outside 0 to 124, so a loop that stops
        /// before Count never reaches them.
        /// </summary>
        None,
        Any,
        Cursor
    }

    /// <summary>
    /// Eight point kinds, Good = 0 through Exploration = 7, come before Count = 8. Neutral and None
    /// come after Count, so they lie outside that range.
    /// </summary>
    internal enum FactionPointType
    {
        Good,
        Evil,
        Science,
        Industry,
        Environmentalism,
        Magic,
        Art,
        Exploration,
        Count,
        Neutral,
        None,
    }
}
