/*
 * Holds the two title lines and forwards update, draw and rotation layout to each in turn, with
 * index 0 as the upper line and index 1 as the lower.
 */
namespace CampaignClicker.TitleScreen
{
    class TitleTextManager
    {
        TitleText[] titletext;
        public TitleTextManager()
        {
            titletext = new TitleText[2];
            // The index decides the layout inside TitleText: 0 builds the upper line and 1 the
            // lower.
            for (int i = 0; i < 2; i++)
            {
                titletext[i] = new TitleText(i);
            }
        }

        public void UpdqteTitleTextManager(float DeltaTime)
        {
            for (int i = 0; i < titletext.Length; i++)
            {
                titletext[i].UpdateTitleText(DeltaTime);
            }
        }


        public void DrawTitleTextManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            for (int i = 0; i < titletext.Length; i++)
            {
                titletext[i].DrawTitleText(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < titletext.Length; i++)
            {
                titletext[i].SetPositionsOnRotae();
            }
        }
    }
}
