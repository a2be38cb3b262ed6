/*
 * Pools enemy objects, spawning one every 3 or 4 seconds and counting the kills in each frame.
 * Spawning reuses the first inactive enemy before growing the list. Enemies update in list order,
 * so earlier ones get the first claim on each tap.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace CampaignClicker.AdvertGames
{
    class EnemyObjectManager
    {
        List<EnemyObject> enemyobjects;
        float SpawnTimer;
        public EnemyObjectManager()
        {
            enemyobjects = new List<EnemyObject>();
        }
        public int UpdateEnemyObjectManager(float DeltaTime, Player player, ExplosionManager explosionmanager, ref List<Vector2> Locations)
        {
            int NumberOfKills = 0;
            // SpawnTimer starts at 0, so the first update spawns an enemy straight away.
            SpawnTimer -= DeltaTime;
            if (SpawnTimer <= 0)
            {
                // Next(3, 5) gives 3 or 4 seconds.
                SpawnTimer = Game1.Rnd.Next(3, 5);
                SpawnEnemy();
            }
            for (int i = 0; i < enemyobjects.Count; i++)
            {
                if (enemyobjects[i].UpdateEnemyObject(DeltaTime, player, explosionmanager,ref Locations))
                {
                    NumberOfKills++;
                }
            }
            // Number of enemies killed this frame; their tap positions were added to Locations in
            // the same order.
            return NumberOfKills;
        }
        void SpawnEnemy()
        {
            bool Spawned = false;
            for (int i = 0; i < enemyobjects.Count; i++)
            {
                // Only the first inactive enemy is respawned; the flag leaves later free slots
                // untouched.
                if (!Spawned && !enemyobjects[i].bActive)
                {
                    Spawned = true;
                    enemyobjects[i].Spawn();
                }
            }
            if (!Spawned)
            {
                EnemyObject newenemy = new EnemyObject();
                newenemy.Spawn();
                enemyobjects.Add(newenemy);
            }
        }
        public void DrawEnemyObjectManager()
        {
            for (int i = 0; i < enemyobjects.Count; i++)
            {
                enemyobjects[i].DrawEnemyObject();
            }
        }
    }
}
