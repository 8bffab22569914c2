/*
 * Six factories, for player and enemy shots in normal, minus and plus variants, each load a
 * projectile prefab when constructed and clone it at a given position. Unlike the player and enemy
 * factories, the clone keeps the prefab's own rotation and default name, and Spawn returns it
 * without storing it.
 */
using UnityEngine;

namespace Factory
{
    public class PlayerProjectileF : ObjectFactory
    {

        /// <summary>
        /// Public, so it can be read or replaced after construction; Spawn uses whatever prefab it
        /// holds at call time, including that prefab's rotation.
        /// </summary>
        public GameObject playershot = (GameObject)Resources.Load("Prefabs/PlayerProjectile");

        public GameObject Spawn(Vector3 pos)
        {
            return Object.Instantiate(playershot, pos, playershot.transform.rotation);
        }
    }

    public class PlayerProjectileMinusF : ObjectFactory
    {

        public GameObject playershot = (GameObject)Resources.Load("Prefabs/PlayerProjectileMinus");

        public GameObject Spawn(Vector3 pos)
        {

            return Object.Instantiate(playershot, pos, playershot.transform.rotation);
        }
    }

    public class PlayerProjectilePlusF : ObjectFactory
    {

        public GameObject playershot = (GameObject)Resources.Load("Prefabs/PlayerProjectilePlus");

        public GameObject Spawn(Vector3 pos)
        {
            return Object.Instantiate(playershot, pos, playershot.transform.rotation);
        }
    }

    public class EnemyProjectileF : ObjectFactory
    {

        /// <summary>
        /// Enemy shots follow the same pattern under a different field name.
        /// </summary>
        public GameObject enemyshot = (GameObject)Resources.Load("Prefabs/EnemyProjectile");

        public GameObject Spawn(Vector3 pos)
        {
            return Object.Instantiate(enemyshot, pos, enemyshot.transform.rotation);
        }
    }

    public class EnemyProjectileMinusF : ObjectFactory
    {

        public GameObject enemyshot = (GameObject)Resources.Load("Prefabs/EnemyProjectileMinus");

        public GameObject Spawn(Vector3 pos)
        {
            return Object.Instantiate(enemyshot, pos, enemyshot.transform.rotation);
        }
    }

    public class EnemyProjectilePlusF : ObjectFactory
    {

        public GameObject enemyshot = (GameObject)Resources.Load("Prefabs/EnemyProjectilePlus");

        public GameObject Spawn(Vector3 pos)
        {
            return Object.Instantiate(enemyshot, pos, enemyshot.transform.rotation);
        }
    }
}
