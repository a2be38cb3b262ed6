using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GenericUI;
using static CampaignClicker.Localization.Localization;
using static GalvoVio.Lerp.PopLerper;
using Lerp = GalvoVio.Lerp;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.TitleScreen
{
    class MessageForAction : GameObject
    {
        string TextToType;
        Lerp.PopLerper lerper;

        float Timer;

        public MessageForAction(Player player)
        {
            // Read before the increment below: a stored count of 23 gives index 3, and this launch
            // stores 24 so the next launch gets index 4.
            int index = player.stats.NumberOfTimesGameHasBeenBooted % 10;
            lerper = new Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);

            vLocation = new Vector2(512, 700);

            Timer = 1;

            SetAllColours(ColourData.DullRepublicRed);

            //Local action texts
            #region LocalAreactionsSet
            player.stats.NumberOfTimesGameHasBeenBooted++;

            // Only the hard-coded lines use this prefix; the GetText lines come back as looked up
            // by their id.
            string TapStrOrClick = "TAP";
            if (FlagSettings.IsSteamVersion)
                TapStrOrClick = "CLICK";

           

            // Cases 1, 3, 5, 6 and 8 take localized text by id; the others build English text,
            // some depending on FlagSettings.IsSteamVersion.
            switch (index)
            {
                case 0:
                    TextToType = TapStrOrClick + " TO make a difference".ToUpper();
                    break;
                case 1:
                    TextToType = GetText("Tap to make a difference", 251);
                    break;
                case 2:
                    TextToType = TapStrOrClick + " TO Make your voice count!".ToUpper();
                    break;
                case 3:
                    TextToType = GetText("Tap to make a difference", 253);
                    break;
                case 4:
                    if (FlagSettings.IsSteamVersion)
                        TextToType = TapStrOrClick + " TO Begin clicking some more";
                    else
                        TextToType = TapStrOrClick + " TO Begin tapping some more";
                    break;
                case 5:
                    TextToType = GetText("Tap to make a difference", 255);
                    break;
                case 6:
                    TextToType = GetText("Tap to make a difference", 256);
                    break;
                case 7:
                    TextToType = TapStrOrClick + " for what's right!";
                    break;
                case 8:
                    TextToType = GetText("Tap to make a difference", 258);
                    break;
                case 9:
                    if (FlagSettings.IsSteamVersion)
                        TextToType = "Clicking is voting!";
                    else
                        TextToType = "Tapping is voting!";
                    break;
            }

            // Upper-cases the whole line, since several cases leave some or all of it in mixed
            // case.
            TextToType = TextToType.ToUpper();

            #endregion
        }

        public void UpdateMessageForAction(float DeltaTime)
        {
            // Timer starts at 1, so nothing advances the lerper during the first second.
            if (Timer > 0)
                Timer -= DeltaTime;
            else
                lerper.OnUpdate(DeltaTime);
        }

        public void DrawMessageForAction()
        {
            // The scale combines the layout scale, the lerper value and the font multiplier
            // Game1.GiilsMult.
            if(lerper.CurrentValue > 0)
                TextFunctions.DrawJustifiedText(TextToType, scale * lerper.CurrentValue * Game1.GiilsMult, vLocation, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch, false);
        }

        public void SetPositionsOnROtate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(1);
            vLocation = new Vector2(512, 700);
            // Landscape moves the text 30 units lower and multiplies the scale by 0.9 times the Y
            // reduction multiplier.
            if (Orientation.IsLandscape)
            {
                vLocation = new Vector2(512, 730);
                scale *= Galvovio.ScreenRationReductionMultiplier.Y*0.9f;
            }
        }
    }
}
