/*
 * Keeps a growing pool of explosions. Each new explosion goes into the first inactive slot, and an
 * instance is added only when every existing one is busy. Update, draw and rotate calls are passed
 * to every pooled explosion; inactive ones do nothing on update and draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace CampaignClicker.AdvertGames
{
    class ExplosionManager
    {
        List<Explosion> explosions;
        public ExplosionManager()
        {
            explosions = new List<Explosion>();
        }
        /// <summary>
        /// Turns every explosion off without clearing the pool, so a new round starts with nothing
        /// showing but keeps the instances for reuse.
        /// </summary>
        public void StartGame()
        {
            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].bActive = false;
            }
        }
        public void StartNewExplosion(Vector2 PositionInWorldSpace, bool IsBigExplosion)
        {
            bool ExplosionStarted = false;
            // Only the first inactive explosion is started; the flag leaves later free slots
            // untouched.
            for (int i = 0; i < explosions.Count; i++)
            {
                if (!explosions[i].bActive && !ExplosionStarted)
                {
                    ExplosionStarted = true;
                    explosions[i].DoExplosion(PositionInWorldSpace,IsBigExplosion);
                }
            }
            if (!ExplosionStarted)
            {
                Explosion NewExplosion = new Explosion();
                NewExplosion.DoExplosion(PositionInWorldSpace, IsBigExplosion);
                explosions.Add(NewExplosion);
            }
        }
        public void UpdateExplosionManager(float DeltaTime)
        {
            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].UpdateExplosion(DeltaTime);
            }
        }
        public void DrawExplosionManager()
        {
            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].DrawExplosion();
            }
        }
        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < explosions.Count; i++)
            {
                explosions[i].SetPositionsOnRotate();
            }
        }
    }
}
