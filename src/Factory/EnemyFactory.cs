/*
 * Three factories each load an enemy prefab from Resources when the factory is constructed, and
 * clone it at a given position with no rotation. Every clone is renamed "Enemy(Clone)", so all
 * three variants share one name for name-based lookups.
 */
using UnityEngine;

namespace Factory
{
    public class NormalEnemyF : ObjectFactory
    {
        GameObject enemy = (GameObject)Resources.Load("Prefabs/Enemy");
        /// <summary>
        /// Holds only the most recent clone; each Spawn call overwrites it.
        /// </summary>
        GameObject e;
        public GameObject Spawn(Vector3 pos)
        {
            e = Object.Instantiate(enemy, pos, Quaternion.identity);
            e.name = "Enemy(Clone)";
            return e;
        }
    }

    public class EnemyMinusF : ObjectFactory
    {
        GameObject enemy = (GameObject)Resources.Load("Prefabs/EnemyMinus");
        GameObject e;
        public GameObject Spawn(Vector3 pos)
        {
            e = Object.Instantiate(enemy, pos, Quaternion.identity);
            e.name = "Enemy(Clone)";
            return e;
        }
    }

    public class EnemyPlusF : ObjectFactory
    {
        GameObject enemy = (GameObject)Resources.Load("Prefabs/EnemyPlus");
        GameObject e;
        public GameObject Spawn(Vector3 pos)
        {
            e = Object.Instantiate(enemy, pos, Quaternion.identity);
            e.name = "Enemy(Clone)";
            return e;
        }
    }
}
