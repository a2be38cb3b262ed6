/*
 * Owns the tutorial message sequence: it creates one TapTextMessage and forwards update and draw
 * to it, and the update returns true once the sequence has ended.
 */
using GalvoVio;
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.TapTheScreen
{
    internal class TapTheScreenManager
    {
        private TapTextMessage taptext;
        public TapTheScreenManager()
        {
            taptext = new TapTextMessage();
        }
        public bool UpdateTapTheScreenManager(float DeltaTime, Player player)
        {
            return (taptext.UpdateTapTextMessage(DeltaTime,player));
        }
        public void DrawTapTheScreenManager()
        {
            taptext.DrawTapTextMessage();
        }
    }

}
