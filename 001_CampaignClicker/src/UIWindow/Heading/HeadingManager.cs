/*
 * Stores a white text object and the display name of the given tab; its update, draw and
 * reposition methods have empty bodies, so it draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace CampaignClicker.UIWindow.Heading
{
    class HeadingManager
    {
        GameObject TextObj;
        string TextToWrite;

        public HeadingManager(Tabs.TABTYPE tab)
        {
            TextObj = new GameObject();
            TextObj.SetAllColours(1, 1, 1);

            TextToWrite = Tabs.TabButton.GetTABTYPEToString(tab);
        }

        public void UpdateHeadingManager()
        { }

        public void DrawHeadingManage(Vector2 Offset)
        { }

        public void SetPositionOnRotate()
        { }

    }
}
