/*
 * Three factories each load a player prefab variant from Resources when constructed, and clone it
 * at a position with identity rotation. Each clone is renamed "PLAYER1", the name that PlayerShoot
 * and SCORE look up with GameObject.Find, so that lookup finds the spawned form.
 */
using UnityEngine;

namespace Factory
{
    public class NormalPlayerF : ObjectFactory
    {

        GameObject player = (GameObject)Resources.Load("Prefabs/Player");
        GameObject p;

        public GameObject Spawn(Vector3 pos)
        {
            p = Object.Instantiate(player, pos, Quaternion.identity);
            p.name = "PLAYER1";
            return p;
        }
    }

    public class PlayerMinusF : ObjectFactory
    {

        GameObject player = (GameObject)Resources.Load("Prefabs/PlayerMinus");
        GameObject p;

        public GameObject Spawn(Vector3 pos)
        {
            p = Object.Instantiate(player, pos, Quaternion.identity);
            p.name = "PLAYER1";
            return p;
        }

    }

    public class PlayerPlusF : ObjectFactory
    {

        GameObject player = (GameObject)Resources.Load("Prefabs/PlayerPlus");
        GameObject p;

        public GameObject Spawn(Vector3 pos)
        {
            p = Object.Instantiate(player, pos, Quaternion.identity);
            p.name = "PLAYER1";
            return p;
        }

    }

}
