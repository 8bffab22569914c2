using System.Collections.Generic;
using UnityEngine;
using Factory;

namespace Player
{
    //Classe do tiro do jogador
    public class PlayerShoot : MonoBehaviour
    {
        
        public List<GameObject> vfx = new List<GameObject>();
        private Factory.Factory uFactory = new Factory.Factory();
       
        
        //Cadencia de tiro
        public float firerate = 0.1f;
        //Ponto de partida do tiro
        public GameObject firepoint;
        public ObjectFactory BulletFactory;
        
        //Variavel para ajustar a taxa de tiro de acordo com a cadencia
        private float timeToFire;
        

        void Start()
        {
            BulletFactory = uFactory.FactoryType("playershot");
          
        }

        void Update()
        {

           
            // The shot type follows health: above 0 and below 3 gives minus, 3 up to 4 gives
            // normal, and above 4 gives plus. 0 and below keeps the previous factory.
            if (gameObject.GetComponent<Player>().health > 0 && gameObject.GetComponent<Player>().health < 3)
            {
                BulletFactory = uFactory.FactoryType("playershotminus");
                
            }

            if (gameObject.GetComponent<Player>().health >= 3 && gameObject.GetComponent<Player>().health <= 4)
            {
                BulletFactory = uFactory.FactoryType("playershot");
                
            }

            if(gameObject.GetComponent<Player>().health > 4)
            {
                BulletFactory = uFactory.FactoryType("playershotplus");
                
            }

            // This is looked up by name every frame and is null when no object is named "PLAYER1".
            firepoint = GameObject.Find("PLAYER1");

            if(Input.GetMouseButton(0) && Time.time >= timeToFire)
            {
                // firerate is shots per second, so 0.1 gives one shot every 1 / 0.1 = 10 seconds.
                timeToFire = Time.time + 1 / firerate;
                shoot();
            }
        }

        void shoot()
        {
            // A shot spawns only when the fire point exists and its PlayerMovement is enabled. A
            // missing fire point only logs.
            if(firepoint == null || firepoint.GetComponent<PlayerMovement>().enabled)
            {
                if (firepoint != null)
                {
            
                   // Every spawned shot is kept in vfx, and nothing here removes it.
                   vfx.Add(BulletFactory.Spawn(firepoint.transform.position));
                    
                }
                else
                {
                    Debug.Log("No Fire Point");
                }
            }
        }

    }
}
