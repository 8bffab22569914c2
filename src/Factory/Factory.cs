/*
 * Maps a lowercase key to a new factory for a player, enemy or projectile variant; callers keep
 * the returned factory and call Spawn on it.
 */
using UnityEngine;


namespace Factory
{
    public class Factory
    {

        /// <summary>
        /// Matching is exact and case-sensitive, and each call builds a new factory that loads its
        /// prefab again. An unknown key returns null, so calling Spawn on that result throws.
        /// </summary>
        public ObjectFactory FactoryType(string type)
        {
            switch (type)
            {

                case "normalplayer": return new NormalPlayerF();

                case "playerminus": return new PlayerMinusF();

                case "playerplus": return new PlayerPlusF();

                case "normalenemy": return new NormalEnemyF();

                case "enemyminus": return new EnemyMinusF();

                case "enemyplus": return new EnemyPlusF();
    
                case "playershot": return new PlayerProjectileF();

                case "playershotminus": return new PlayerProjectileMinusF();

                case "playershotplus": return new PlayerProjectilePlusF();

                case "enemyshot": return new EnemyProjectileF();

                case "enemyshotminus": return new EnemyProjectileMinusF();

                case "enemyshotplus": return new EnemyProjectilePlusF();

                default: return null;
            }
        }
    }
}
