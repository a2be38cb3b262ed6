/*
 * Drives the whole new-coins results screen: a tinted full-screen backdrop, the silver coin
 * shower, the NewCoinsBigText counter and the InfoText line. Each frame, the shower's last-coin
 * signal feeds the counter, and the counter's SecondScreenIsGo activates the InfoText. The
 * InfoText's activation in turn fades the counter's subtext. When the counter asks to close, the
 * screen fades out over half a second and the update returns true.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.NewCoinsEarned
{
    internal class NewCoinsManager
    {
        CampaignClicker.TitleScreen.SpiningBarManager spinningbarmanager;
        CampaignClicker.TitleScreen.CircleWithStars circlewithstars;
        float Rot;
        float Acc;
        CampaignClicker.GameWindow.UI.TextPopUp.DayComplete.SilverCoinShower silvercoins;
        NewCoinsBigText newcoinstext;
        GalvoVio.GameObject Gobjectt;
        InfoText infotext;
        float ExitAlpha;
        bool DoFade;
        public NewCoinsManager(Player player)
        {
            spinningbarmanager = new CampaignClicker.TitleScreen.SpiningBarManager();
            circlewithstars = new CampaignClicker.TitleScreen.CircleWithStars(true);
            Acc = 50;

            silvercoins = new CampaignClicker.GameWindow.UI.TextPopUp.DayComplete.SilverCoinShower(player);
            newcoinstext = new NewCoinsBigText(player);

            Gobjectt = new GalvoVio.GameObject();
            Gobjectt.DrawRect = Game1.WHitePixelRect;
            float InterMediate = 0.5f;
            Gobjectt.SetAllColours(new Microsoft.Xna.Framework.Vector3(0.8f * InterMediate, InterMediate, InterMediate));

            Gobjectt.SetAlpha(false, 0.5f, 0, 1);

            infotext = new InfoText(player);

            ExitAlpha = 1;

            // These are zeroed only after the counter and the InfoText have read them in their
            // constructors.
            player.livestats.NewMultsEarned = 0;
            player.livestats.CoinsJustGotted = 0;
        }
        public bool UpdateNewCoinsManager(ref float DeltaTime, Player player)
        {
            Gobjectt.UpdateColours(DeltaTime);
            circlewithstars.UpdateCircleWithStars(DeltaTime);
            Rot += Acc * DeltaTime;
            if (Acc < 500)
                Acc += DeltaTime * 5;

            bool LastCoinJustFellOnToSCreen = silvercoins.UpdateSilverCoinShower(DeltaTime, player);

            bool SecondScreenIsGo;
            // HasBeedActivated here still holds the previous frame's value, because infotext is
            // updated after this call.
            bool EnactNewScreen = newcoinstext.UpdateNewCoinsBigText(player, DeltaTime, LastCoinJustFellOnToSCreen, out SecondScreenIsGo, infotext.HasBeedActivated);

            infotext.UpdateInfoText(DeltaTime, SecondScreenIsGo);

            bool OutBool = false;
            if (EnactNewScreen)
            {
                // DoFade latches, so the backdrop fade is started only once.
                if (DoFade == false)
                    Gobjectt.SetAlpha(true, 0.5f, 1, 0);
                DoFade = true;
            }

            if(DoFade)
            {
                // ExitAlpha falls by 2 per second, so from 1 it reaches 0 after 0.5 s, and then
                // true is returned.
                ExitAlpha -= DeltaTime * 2;
                if(ExitAlpha<=0)
                {
                    ExitAlpha = 0;
                    return true;
                }
            }

            // Because DeltaTime is passed by ref, the caller's value becomes zero on every frame
            // except the one that returns true.
            DeltaTime = 0;

            return OutBool;
        }
        public void DrawNewCoinsManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            Gobjectt.Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet, Microsoft.Xna.Framework.Vector2.Zero, GalvoVio.Galvovio.ReferenceScreenRes);

            silvercoins.DrawSilverCoinShower(ExitAlpha);
            newcoinstext.DrawNewCoinsBigText(ExitAlpha);
            infotext.DrawInfoText(ExitAlpha);
        }
        public void SetPositionOnRotate()
        {
            circlewithstars.SetPositionsOnRotate();
        }
    }
}
