/*
 * HowToPlayManager only forwards update and draw to its PageManager. Each PageBackGround is placed
 * Index times 1024 to the right of a shared offset, so the pages sit side by side and slide
 * together. A page's alpha rises from 0 when it is made, Exit lowers it again, and IsDone reports
 * when it reaches 0. PageData supplies headings, body text, colours alternating blue and red, and
 * map names.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow.UI.HowToPlay.Maps;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;

namespace CampaignClicker.GameWindow.UI.HowToPlay
{
    // The help pages (HelpAndAbout) or the milestone maps (MapScreen), dragged side to side.
    class HowToPlayManager
    {
        PageManager pagemanager;

        public HowToPlayManager(Player player, PopUpType popuptype)
        {
            pagemanager = new PageManager(player, popuptype);
        }

        public bool UpdateHowToPlayManager(float DeltaTime, Player player)
        {
            return pagemanager.UpdatePageManager(player, DeltaTime);
        }

        public void DrawHowToPlayManager()
        {
            pagemanager.DrawPageManager();
        }
    }

    class GFXElements
    {
        /// <summary>
        /// Width of a page and the spacing between neighbouring pages.
        /// </summary>
        internal const int SCREEN_WIDTH = 1024;
        internal static Rectangle HadRect = new Rectangle(0, 0, 20, 24);
    }

    // One page: its colour, heading and text (or milestone map), the drag hint and the back button.
    class PageBackGround : GameObject
    {
        /// <summary>
        /// Sets the page's horizontal place; only page 0 gets the drag hint.
        /// </summary>
        int Index;
        /// <summary>
        /// A black page is plain colour: it has no heading, maps, hint or button, and it never
        /// reports a click.
        /// </summary>
        bool IsBlackPage;
        PageHeading heading;
        MapLayouContainer maps;
        SwipeForMore swipe;
        UITextButton backbutton;
        LerpHandler_Float alphalerper;
        bool Exiting;

        public PageBackGround(InfoHelpPageType page, int _Index, Player player, bool _IsBlackPage, MapPages mappage)
        {
            Index = _Index;
            IsBlackPage = _IsBlackPage;
            DrawRect = Game1.WHitePixelRect;
            alphalerper = new LerpHandler_Float();
            // Alpha starts at 0 and lerps towards 1; Exit later lerps it back to 0.
            alphalerper.SetLerp(true, 0, 1, 3, false);

            if (IsBlackPage)
            {
                SetAllColours(0, 0, 0);
                // Returning here leaves heading, maps, swipe and backbutton null. Update, Draw and
                // SetPositionsOnRotate test IsBlackPage before touching them.
                return;
            }
            SetAllColours(PageData.GetPageColour(page, true, mappage));
            // A map page gets maps and no heading. Draw and SetPositionsOnRotate choose between
            // the two by whether maps is null.
            if (mappage != MapPages.None)
            {
                maps = new MapLayouContainer(mappage, player);
            }
            else
            {
                heading = new PageHeading(page, mappage);
            }
            if (Index == 0)
            {
                swipe = new SwipeForMore(mappage);
            }
            backbutton = new UITextButton("BACK", 1f);
            SetPositionsOnRotate();
        }

        public bool UpdatePageBackGround(float DeltaTime, Player player, Vector2 Offset)
        {
            alphalerper.UpdateLerpHandler(DeltaTime);
            if (IsBlackPage)
            {
                return false;
            }
            if (maps != null)
            {
                maps.UpdateMapLayouContainer(MapPages.None, player, DeltaTime);
            }
            if (swipe != null)
            {
                swipe.UpdateSwipeForMore(DeltaTime);
            }
            // Clicks stop counting once Exit is called. The hit test uses the page offset plus
            // PageManager.lerperforbbuttons, the same position DrawPageBG draws the button at.
            return !Exiting && backbutton.IsClicked(player, PageOffset(Offset) + new Vector2(0, PageManager.lerperforbbuttons.Value));
        }

        Vector2 PageOffset(Vector2 Offset)
        {
            // For Index 2 and Offset (-1500, 0) this gives (548, 0).
            return Offset + new Vector2(Index * GFXElements.SCREEN_WIDTH, 0);
        }

        public void DrawPageBG(Vector2 Offset)
        {
            Vector2 P = PageOffset(Offset);
            float MasterAlpha = alphalerper.Value;
            // A 1024 by 1400 rectangle of the white pixel fills the page. Its alpha is multiplied
            // by the fade, as are all parts drawn after it.
            Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet, P, new Vector2(GFXElements.SCREEN_WIDTH, 1400), 0, DrawRect, fAlpha * MasterAlpha, GetColour());
            if (IsBlackPage)
            {
                return;
            }
            if (maps != null)
            {
                maps.DrawMapLayouContainer(P, MasterAlpha);
            }
            else
            {
                heading.DrawPageHeading(P, MasterAlpha);
            }
            if (swipe != null)
            {
                swipe.DrawSwipeForMore(P, MasterAlpha);
            }
            backbutton.DrawButton(AssetContainer.pointspritebatchTopLayer, P + new Vector2(0, PageManager.lerperforbbuttons.Value), AssetContainer.spriteBatchTopLayer, MasterAlpha);
        }

        public void Exit()
        {
            Exiting = true;
            // Starting from the current value means an exit during the fade-in does not jump back
            // to full alpha.
            alphalerper.SetLerp(true, alphalerper.Value, 0, 3, false);
        }

        public bool IsDone()
        {
            // True only after Exit and once the alpha has reached 0.
            return Exiting && alphalerper.Value == 0;
        }

        public void SetPositionsOnRotate()
        {
            if (IsBlackPage)
            {
                return;
            }
            if (maps != null)
            {
                maps.SetPositionsOnRotae();
            }
            else
            {
                heading.SetPositionsOnRotate();
            }
            if (swipe != null)
            {
                swipe.SetPositionsOnRotate();
            }
            backbutton.SetPositionOnRotate();
            // Set after SetPositionOnRotate, so the button sits at the page's horizontal centre,
            // 512, and y 720 whatever that call placed it at.
            backbutton.vLocation = new Vector2(GFXElements.SCREEN_WIDTH * 0.5f, 720);
        }
    }

    class PageData
    {
        internal static string GetHeading(InfoHelpPageType page, bool Paragraph)
        {
            switch (page)
            {
                // Paragraph chooses the body text; otherwise the heading is returned.
                case InfoHelpPageType.Overview: return Paragraph ? "TAP THE STAGE TO WIN VOTES FOR YOUR PARTY. SPEND VOTES ON UPGRADES THAT WIN VOTES FOR YOU." : "OVERVIEW";
                case InfoHelpPageType.Objective: return Paragraph ? "WIN MORE THAN HALF OF THE VOTES BEFORE ELECTION DAY. WIN THEM ALL FOR A LANDSLIDE!" : "OBJECTIVE";
                case InfoHelpPageType.Time: return Paragraph ? "EVERY CAMPAIGN ENDS AT THE END OF THE DAY. THE VOTES ARE THEN COUNTED." : "TIME";
                case InfoHelpPageType.VotesPerSecond: return Paragraph ? "UPGRADES EARN VOTES EVERY SECOND, EVEN WHEN YOU ARE AWAY." : "VOTES PER SECOND";
                case InfoHelpPageType.Multipliers: return Paragraph ? "FINISHED CAMPAIGNS EARN VOTE COINS. ENOUGH VOTE COINS RAISE YOUR PERMANENT MULTIPLIER." : "MULTIPLIERS";
                case InfoHelpPageType.GlobalLandslides: return Paragraph ? "EVERY LANDSLIDE YOU EARN ADDS TO YOUR PARTY'S TOTAL AMONG ALL PLAYERS." : "GLOBAL LANDSLIDES";
                case InfoHelpPageType.Twitter: return Paragraph ? "THE CANDIDATES SPEAK IN THEIR OWN REAL WORDS, SOME TAKEN FROM TWITTER." : "TWITTER";
                case InfoHelpPageType.Collection: return Paragraph ? "UNLOCK MORE CANDIDATES TO RUN FOR YOUR PARTY." : "COLLECTION";
            }
            // A page type not listed gets a single space.
            return " ";
        }

        internal static Vector3 GetPageColour(InfoHelpPageType page, bool Background, MapPages mappage)
        {
            // Map pages are coloured by their map index, other pages by their page index. Even
            // indices are blue and odd ones red, so index 3 is red.
            int i = mappage != MapPages.None ? (int)mappage : (int)page;
            Vector3 colour = (i % 2 == 0) ? ColourData.DemocratBlue : ColourData.RepublicanRed;
            // Backgrounds are the party colour scaled to 35 percent; anything else is white.
            return Background ? colour * 0.35f : Vector3.One;
        }

        internal static string GetMapPagesToString(MapPages mappage)
        {
            switch (mappage)
            {
                case MapPages.Wyoming: return "WYOMING";
                case MapPages.USA: return "U.S.A.";
                case MapPages.World: return "THE WORLD";
                case MapPages.SolarSystem: return "THE SOLAR SYSTEM";
                case MapPages.Stars: return "THE STARS";
            }
            // None, or any map not listed, gives null.
            return null;
        }

        internal static Texture2D GetMapPagesToTexture(MapPages mappage)
        {
            // Every map page draws from SpriteSheet2, whichever map it is.
            return AssetContainer.SpriteSheet2;
        }
    }
}
