/*
 * Passes every call on to a single GoldPileManager, giving ClickManager and FlyingCoinManager one
 * object for choosing coin targets, crediting landed gold, per-frame updates and rotation changes.
 */
using Microsoft.Xna.Framework;
using GalvoVio;


namespace CampaignClicker.GameWindow.GoldRenderer
{
    class PilesOfGoldManager
    {
        public GoldPile.GoldPileManager goldpilemanager;
        public PilesOfGoldManager()
        {
            goldpilemanager = new GoldPile.GoldPileManager();
        }

        public Vector2 GetTargetGoldLocation(ref float ThrowAtThisZDepth, ref string UID)
        {
            return goldpilemanager.GetTargetGoldLocation( ref ThrowAtThisZDepth, ref UID);
        }

        /// <summary>
        /// refDepth is passed along, but GoldPileManager.AddGold matches only by UID and location.
        /// </summary>
        public void AddGoldToPile(Vector2 RefLocation, float refDepth, string _UID, long GoldToAdd)
        {
            goldpilemanager.AddGold(RefLocation, refDepth, _UID, GoldToAdd);
        }

        public void UpdatePilesOfGoldManager(float DeltaTime)
        {
            goldpilemanager.UpdateGoldPileManager(DeltaTime);
        }

        public void SetPositionsOnRotate()
        { 
            goldpilemanager.SetPositionsOnRotate();
        }
    }
}
