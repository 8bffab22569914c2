/*
 * Spawns the player once, and spawns an enemy whenever the elive flag is false, then slides each
 * toward a fixed stop position. Each frame it first picks one of three enemy factories at random,
 * so a respawned enemy's type varies. The player is named PLAYER1. The player and the enemy's
 * behaviour stay disabled until the player reaches its stop point, and after that both are
 * re-enabled every frame. Enemy code clears elive on death, so a new enemy appears on the next
 * frame.
 */
using Enemy;
using Player;
using UnityEngine;

namespace Factory
{
    public class Spawn : MonoBehaviour
    {
        public ObjectFactory playerF;
        public ObjectFactory enemyF;
        public Vector3 fPos = new Vector3(-0.136f, 0.502f, -0.560f);
        public Vector3 iPos = new Vector3(-0.1981f, 0.502f, -0.6156f);
        public Vector3 eFPos = new Vector3(0.16f, 0.502f, -0.560f);
        public Vector3 eIPos = new Vector3(0.2121f, 0.502f, -0.560f);
        int n;
        float step;
        bool alive;
        public bool elive;
        GameObject P, E;
        int random;
        public Factory uFactory = new Factory();
        public float speed = 300f;
        void Start()
        {
            playerF = uFactory.FactoryType("normalplayer");
            enemyF = uFactory.FactoryType("normalenemy");
            // step is fixed from the first frame's delta time and is not recomputed per frame.
            step = speed * Time.deltaTime;
        }

        // Update is called once per frame
        void Update()
        {
            // Integer Random.Range excludes the maximum, so this yields 1, 2 or 3.
            random = UnityEngine.Random.Range(1, 4);
            switch (random) 
            {
                case 1:
                    enemyF = uFactory.FactoryType("normalenemy");
                    break;
                case 2:
                    enemyF = uFactory.FactoryType("enemyminus");
                break;
                case 3:
                    enemyF = uFactory.FactoryType("enemyplus");
                break;
                default:
                    enemyF = uFactory.FactoryType("normalenemy");
                    break;
            }

            if (!elive)
            {
                elive = true;
                E = enemyF.Spawn(eIPos);
                E.transform.Translate(eFPos * Time.deltaTime);

            }
            else
            {
                
                E = GameObject.Find("Enemy(Clone)");
                if (E != null)
                {
                    // The enemy moves at half the player's step until its x falls to eFPos.x.
                    if (E.transform.position.x > eFPos.x)
                    {
                        E.transform.position = Vector3.MoveTowards(E.transform.position, eFPos, step / 2);
                        
                    }

                }
                
            }
            if (!alive)
            {
                 alive = true;
                P = playerF.Spawn(iPos);
                P.name = "PLAYER1";
                P.transform.position = Vector3.MoveTowards (P.transform.position, fPos, step);
                 P.GetComponent<PlayerMovement>().enabled = false; E.GetComponent<EnemyBehaviour>().enabled = false;
                
            }
            if (P!=null)
            {
                // Until the player's x reaches fPos.x it keeps moving; e.g. from x = -0.1981 it
                // advances by step each frame.
                if (P.transform.position.x < fPos.x)
                {
                    P.transform.position = Vector3.MoveTowards(P.transform.position, fPos, step);
                }
                else
                {
                   P.GetComponent<PlayerMovement>().enabled = true; E.GetComponent<EnemyBehaviour>().enabled = true;
                }
                
            }

           alive = true;
       }
    }
}
