/*
 * Loads character skeleton data and builds random citizen characters by audience type. LoadData
 * must run first, because each audience type's costume data is parsed against one of the loaded
 * skeletons. GetRandomCitizen reads each type's costume CSV only the first time that type is
 * requested and caches the result in a static field. It then builds a fully random character with
 * the shared random generator.
 */
using PixelCharacter;

namespace CampaignClicker.GameWindow.Characters.CharacterData
{
    class CharacterDataManager
    {
        /// <summary>
        /// Skeletons are loaded once by LoadData. Each skeleton pairs with the costume data parsed
        /// against it: withItems with American costumes, Banners with both banner sets, and
        /// SecretService with its own set.
        /// </summary>
        static SkeletonData skeleton_withItems;
        static SkeletonData skeleton_SecretService;
        static SkeletonData skeleton_Banners;

        static SkeletonData skeletonData;
        /// <summary>
        /// These fields stay null until the first request for their audience type, which triggers
        /// the parse.
        /// </summary>
        static PixelCharacter.Costumes.CostumeData AmericanCostumeData;
        static PixelCharacter.Costumes.CostumeData SecretServiceCostumeData;
        static PixelCharacter.Costumes.CostumeData HillaryBannersCostumeData;
        static PixelCharacter.Costumes.CostumeData DonaldBannersCostumeData;

        /// <summary>
        /// One reader is reused for all four files, and each Read call replaces its contents before
        /// the next parse.
        /// </summary>
        internal static void LoadData()
        {
            GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
            filereader.Read("SkeletonCSV.csv");
            skeletonData = SkeletonCSVParser.ParseSkeletonData(filereader, Game1.Rnd);
            filereader.Read("Skeleton_withItemsCSV.csv");
            skeleton_withItems = SkeletonCSVParser.ParseSkeletonData(filereader, Game1.Rnd);
            filereader.Read("Skeleton_SecretServiceCSV.csv");
            skeleton_SecretService = SkeletonCSVParser.ParseSkeletonData(filereader, Game1.Rnd);
            filereader.Read("Skeleton_Banners.csv");
            skeleton_Banners = SkeletonCSVParser.ParseSkeletonData(filereader, Game1.Rnd);
        }

        /// <summary>
        /// The IsFlying and FlightController arguments are passed by ref so the caller's values get
        /// updated. The texture is always the people sheet.
        /// </summary>
        internal static PixelCharacter.Character GetRandomCitizen(float scale, bool useWorldOffsetDraw, ref bool IsFlying,
            ref GalvoVio.Objects.DualSinOscillator FlightController, out Microsoft.Xna.Framework.Graphics.Texture2D DrawWithThisTexture, Citizens.AudienceType audiencetype)
        {
            DrawWithThisTexture = AssetContainer.PeopleSheet;
            // Every citizen made here starts out not flying.
            IsFlying = false;
            // A new flight oscillator is made only if the caller has none. Its four values are
            // picked at random from the fixed ranges shown: two in 0.4–0.8, one in 3–8 and one in
            // 5–15.
            if (FlightController == null)
            {
                FlightController = new GalvoVio.Objects.DualSinOscillator(GalvoVio.MathStuff.getRandomFloat(0.4f, 0.8f, Game1.Rnd),
                   GalvoVio.MathStuff.getRandomFloat(0.4f, 0.8f, Game1.Rnd), GalvoVio.MathStuff.getRandomFloat(3f, 8f, Game1.Rnd), GalvoVio.MathStuff.getRandomFloat(5f, 15f, Game1.Rnd));
            }

            PixelCharacter.Character tchar = null;
            // Any audience type not listed here, such as Count, leaves tchar null, and null is
            // returned.
            switch (audiencetype)
            {
                case Citizens.AudienceType.AmericanCitizen:
                    // The costume file is read only once; later requests reuse the cached data.
                    if (AmericanCostumeData == null)
                    {
                        GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
                        filereader.Read("AmericanCostumeCSV.csv");
                        AmericanCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(filereader, skeleton_withItems);
                    }
                    // The bone named "root" is passed as the starting point, and scale and
                    // world-offset drawing pass straight through.
                    tchar = CharacterGenerator.GetFullRandomCharacter(Game1.Rnd, AmericanCostumeData, skeleton_withItems, "root", scale, useWorldOffsetDraw);
                    break;
                case Citizens.AudienceType.HillaryBannerGuys:
                    if (HillaryBannersCostumeData == null)
                    {
                        GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
                        filereader.Read("HillaryBannersCostumeCSV.csv");
                        // Both banner groups share the Banners skeleton but use separate costume
                        // files and caches.
                        HillaryBannersCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(filereader, skeleton_Banners);
                    }
                    tchar = CharacterGenerator.GetFullRandomCharacter(Game1.Rnd, HillaryBannersCostumeData, skeleton_Banners, "root", scale, useWorldOffsetDraw);
                    break;
                case Citizens.AudienceType.TrumpBannerGuys:
                    if (DonaldBannersCostumeData == null)
                    {
                        GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
                        filereader.Read("DonaldBannersCostumeCSV.csv");
                        DonaldBannersCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(filereader, skeleton_Banners);
                    }
                    tchar = CharacterGenerator.GetFullRandomCharacter(Game1.Rnd, DonaldBannersCostumeData, skeleton_Banners, "root", scale, useWorldOffsetDraw);
                    break;
                case Citizens.AudienceType.SecretSevrice:
                    if (SecretServiceCostumeData == null)
                    {
                        GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
                        filereader.Read("SecretServiceCostumeCSV.csv");
                        SecretServiceCostumeData = PixelCharacter.Costumes.CostumeCSVParser.ParseCSVData(filereader, skeleton_SecretService);
                    }
                    tchar = CharacterGenerator.GetFullRandomCharacter(Game1.Rnd, SecretServiceCostumeData, skeleton_SecretService, "root", scale, useWorldOffsetDraw);
                    break;
            }
            // The caller must handle null for unlisted audience types.
            return tchar;
        }
    }
}
