using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using StbTrueTypeSharp;

namespace CampaignClicker
{
    class AssetContainer
    {
        internal static SpriteBatch spriteBatch, spriteBatchTopLayer, pointspritebatch, pointspritebatchTopLayer, pointspritebatchTopLayer2;

        internal static Texture2D SpriteSheet, SpriteSheet2, UISheet, IconsSheet, PeopleSheet, TitleScreen_CC;

        internal static SpriteFont MainFont, GillSana_Font, OutlineFont;

        static string FontFolder = "/usr/share/fonts/truetype/dejavu/";

        /// <summary>
        /// Game1.Initialize: what the splash draws with, the fonts and the words
        /// </summary>
        internal static void LoadAssets(ContentManager content)
        {
            // The graphics device comes from the content manager's service provider.
            GraphicsDevice device = ((IGraphicsDeviceService)content.ServiceProvider.GetService(typeof(IGraphicsDeviceService))).GraphicsDevice;

            //The art is a blank placeholder: each sheet is an empty 1024 square (the largest source rectangle reaches 1024)
            //with the white pixel at (1,1) that Game1.WHitePixelRect draws solid colour from, white around it so filtering keeps it white
            Color[] pixels = new Color[1024 * 1024];
            for (int i = 0; i < 9; i++)
            {
                // Row i / 3 and column i % 3 fill a 3x3 block. For example, i = 5 gives row 1,
                // column 2.
                pixels[(i / 3) * 1024 + i % 3] = Color.White;
            }
            //the speech bubble's frame (GenericUI.SpeechBubbleP: x 42-77, y 111-130) is white too, so that what people say is readable
            for (int y = 111; y < 131; y++)
            {
                for (int x = 42; x < 78; x++)
                {
                    // Fills x 42-77 and y 111-130, a block 36 by 20 pixels.
                    pixels[y * 1024 + x] = Color.White;
                }
            }
            Texture2D blank = new Texture2D(device, 1024, 1024);
            blank.SetData(pixels);
            // All six names refer to the same texture object.
            SpriteSheet = SpriteSheet2 = UISheet = IconsSheet = PeopleSheet = TitleScreen_CC = blank;

            //MainFont and OutlineFont are small pixel fonts drawn scaled up, GillSana_Font a large one drawn scaled down (Game1.GiilsMult)
            MainFont = OutlineFont = BuildFont(device, "DejaVuSans-Bold.ttf", 10);
            GillSana_Font = BuildFont(device, "DejaVuSans.ttf", 40);

            //the pixel people's speech bubbles: their frame on the UI sheet and the font they speak in
            PixelCharacter.Speech.TextBoxWithAnchor.SetDefaultSpeechBubbleParams(GenericUI.SpeechBubbleP.GetVSpeechBubbleParams());
            PixelCharacter.Speech.TextBoxWithAnchor.SetTextureToUse(UISheet);
            PixelCharacter.Speech.TextBoxWithAnchor.SetSpriteFontToUse(MainFont);

            // Localization is set up with every text and every language before any text is drawn.
            Localization.Localization.SetupLocalization(Localization.Localization.TextCount, (int)Localization.Language.Language_MAX,
                Localization.LocalizationHelpers.LanguageToString, "Languages");
        }

        /// <summary>
        /// First splash frame: the game's data, then the player loads its save against it
        /// </summary>
        internal static void LoadAssetsDuringSplash(ContentManager content, Player player, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            // Every data table loads before the player set-up, which needs them.
            // JobData.SetAfterPlayerSetUp must come after the player set-up.
            UIWindow.Buildings.BuildingData.BuildingData.LoadBuildingData();
            UIWindow.Jobs.JobData.JobData.LoadJobData();
            UIWindow.UpgradesTab.Upgrade_Data.UpgradeData.LoadUpgradesData();
            UIWindow.UpgradesTab.Icon_Data.IconData.LoadIconData();
            GameWindow.World.WorldData.WorldElementsData.LoadWorldElementsData();
            GameWindow.World.WorldData.JobChangeData.LoadvJobChangeData();
            Objectives.ObjectiveData.LoadObjectivveData();

            player.SetUpAfterLoadingCSV(graphics, _GraphicsDevice);
            UIWindow.Jobs.JobData.JobData.SetAfterPlayerSetUp(player);
        }

        /// <summary>
        /// Second splash frame: the pixel people and the cameo guests
        /// </summary>
        internal static void LoadAssetsDuringSplashSecond(ContentManager content, Player player)
        {
            GameWindow.Characters.CharacterData.CharacterDataManager.LoadData();
            GameWindow.Characters.Cameos.CameoLoader.LoadCameoa();
        }

        /// <summary>
        /// Rasterises a TrueType font into a SpriteFont (ASCII and Latin-1, '?' for the rest)
        /// </summary>
        static SpriteFont BuildFont(GraphicsDevice device, string FontFile, int PixelHeight)
        {
            // The absolute font path must exist on the device, or File.ReadAllBytes throws.
            byte[] ttf = File.ReadAllBytes(FontFolder + FontFile);
            StbTrueType.stbtt_bakedchar[] baked;
            int Width = 512, Height = 32;
            byte[] bitmap;
            do //the bake is placed in full once the last character has its place
            {
                // Height doubles before each try, so the bitmap goes 512x64, then 512x128, 512x256
                // and so on until the bake fits.
                Height *= 2;
                bitmap = new byte[Width * Height];
                // A new array on each pass keeps a y1 from an earlier, failed bake from ending the
                // loop.
                baked = new StbTrueType.stbtt_bakedchar[224];
                // 224 characters from code 32 cover 32 to 255.
                StbTrueType.stbtt_BakeFontBitmap(ttf, 0, PixelHeight, bitmap, Width, Height, 32, baked.Length, baked);
            }
            while (baked[baked.Length - 1].y1 == 0);

            Color[] pixels = new Color[bitmap.Length];
            for (int i = 0; i < bitmap.Length; i++)
            {
                // The coverage value in all four channels gives premultiplied white, which a tint
                // colour then recolours.
                pixels[i] = new Color(bitmap[i], bitmap[i], bitmap[i], bitmap[i]);
            }
            Texture2D texture = new Texture2D(device, Width, Height);
            texture.SetData(pixels);

            float Ascent = 0, Descent = 0;
            foreach (StbTrueType.stbtt_bakedchar b in baked)
            {
                // Ascent is the furthest any glyph rises above the baseline and Descent the
                // furthest any falls below it. The line spacing is their sum, rounded up.
                Ascent = Math.Max(Ascent, -b.yoff);
                Descent = Math.Max(Descent, b.yoff + b.y1 - b.y0);
            }

            List<Rectangle> glyphs = new List<Rectangle>(), cropping = new List<Rectangle>();
            List<char> characters = new List<char>();
            List<Vector3> kerning = new List<Vector3>();
            for (int i = 0; i < baked.Length; i++)
            {
                char c = (char)(32 + i);
                // Codes 127-159 (DEL and the C1 controls) are left out. Those characters draw as
                // '?'.
                if (c >= 127 && c < 160)
                {
                    continue;
                }
                StbTrueType.stbtt_bakedchar b = baked[i];
                glyphs.Add(new Rectangle(b.x0, b.y0, b.x1 - b.x0, b.y1 - b.y0));
                // Shifting by Ascent puts every baseline Ascent pixels below the top of the line.
                cropping.Add(new Rectangle((int)Math.Round(b.xoff), (int)Math.Round(b.yoff + Ascent), b.x1 - b.x0, b.y1 - b.y0));
                characters.Add(c);
                // SpriteFont advances by X + Y + Z, so each character moves on by exactly its
                // xadvance.
                kerning.Add(new Vector3(0, b.xadvance, 0));
            }
            return new SpriteFont(texture, glyphs, cropping, characters, (int)Math.Ceiling(Ascent + Descent), 0, kerning, '?');
        }
    }
}
