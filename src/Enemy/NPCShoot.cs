/*
 * Fires enemy shots on a fixed interval and picks the bullet factory from the enemy's health every
 * frame. Update counts a timer down by frame time. Once the timer is spent, it fires and resets
 * the timer to 1/firerate plus the frame time. Shots spawn at the object named "Enemy(Clone)" only
 * while its EnemyBehaviour is enabled, and each spawned bullet is kept in npcvfx.
 */
using Factory;
using System.Collections.Generic;
using Enemy;
using UnityEngine;

namespace Enemy
{
    public class NPCShoot : MonoBehaviour
    {

        //permitir a "espera" entre cada tiro disparado
        public List<GameObject> npcvfx = new List<GameObject>();
        public GameObject npcfirepoint;
        public Factory.Factory uFactory = new Factory.Factory();
        public Factory.ObjectFactory BulletFactory;
        /// <summary>
        /// At 0.1 the gap between shots is 1 / 0.1 = 10 seconds.
        /// </summary>
        public float firerate = 0.1f;
        float currenttimetospawn;
        float timeToFire;

        
        void Start()
        {

            BulletFactory = uFactory.FactoryType("enemyshot");

            
            
        }

        // Update is called once per frame
        void Update()
        {

            // Health 1–2 uses weak shots, 3–4 uses normal shots and above 4 uses strong shots.
            if (gameObject.GetComponent<Enemy>().health > 0 && gameObject.GetComponent<Enemy>().health < 3)
            {
                BulletFactory = uFactory.FactoryType("enemyshotminus");
            }
            if (gameObject.GetComponent<Enemy>().health >= 3 && gameObject.GetComponent<Enemy>().health <= 4)
            {
                BulletFactory = uFactory.FactoryType("enemyshot");
            }
            // Health of zero or below matches no range and keeps the previous factory.
            if (gameObject.GetComponent<Enemy>().health > 4)
            {
                BulletFactory = uFactory.FactoryType("enemyshotplus");
            }




            // The fire point is looked up by name each frame, so it can be a different enemy from
            // this one.
            npcfirepoint = GameObject.Find("Enemy(Clone)");
            // The timer starts at zero, so the first frame fires at once.
            if (currenttimetospawn > 0)
            {
                currenttimetospawn -= Time.deltaTime;
                return;
            }
            else
            {
                timeToFire = Time.time + 1 / firerate;
                shoot();
                

                currenttimetospawn = Time.deltaTime + 1 / firerate;//repõe (a espera?) para o prox
                   
            }



        }
        void shoot()
        {


            if (npcfirepoint != null)
            {

                if (npcfirepoint.GetComponent<EnemyBehaviour>().enabled == true)
            {
                npcvfx.Add(BulletFactory.Spawn(npcfirepoint.transform.position));

                }

            }
            else
                Debug.Log("No Fire Point");
            }
    }
}
