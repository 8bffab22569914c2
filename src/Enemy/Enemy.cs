/*
 * Holds an enemy's health and current state object, and routes damage and upgrade calls through
 * that state, keeping whatever state it returns. The states call back into EnemyCheck, which maps
 * exact health values to a form change. On a match it spawns the matching prefab, swaps the
 * current game object for it and returns a fresh state, which resets health. At zero health or
 * below it clears the spawner's elive flag on the "Fly" object and destroys itself.
 */
using Player;
using UnityEngine;

namespace Enemy
{
    public class Enemy : MonoBehaviour
    {


        Factory.Factory uFactory = new Factory.Factory();
        Factory.ObjectFactory normalEnemy;
        Factory.ObjectFactory enemyMinus;
        Factory.ObjectFactory enemyPlus;

        Object normal;
        Object minus;
        Object plus;
        public float health;
        protected EnemyState estado;
        
        


        // Start is called before the first frame update
        void Start()
        {
            normalEnemy = uFactory.FactoryType("normalenemy");
            enemyMinus = uFactory.FactoryType("enemyminus");
            enemyPlus = uFactory.FactoryType("enemyplus");
            
        }

        // Update is called once per frame
        void Update()
        {
            
            
        }
        /// <summary>
        /// Starting in NormalEnemy sets health to 2 before Start runs.
        /// </summary>
        public Enemy()
        {
            estado = new NormalEnemy(this);



        }

        public void LevarDano()
        {
        
            estado = estado.LevarDano();
        
        }

        public void Upgrade()
        {
            estado = estado.Upgrade();
        }

        public EnemyState EnemyCheck()
        {
            // Exact float comparison holds because the shown states only assign or increment whole
            // values; e.g. NormalEnemy at 2 upgraded to 3 falls through and keeps its state.
            if (health == 4)
            {
                normal = normalEnemy.Spawn(gameObject.transform.position);
                Transition(gameObject, normal);
                
                return new NormalEnemy(this);
            }
            else if (health == 2)
            {
                 minus = enemyMinus.Spawn(gameObject.transform.position);
                Transition(gameObject, minus);

                return new EnemyMinus(this);
            }
            else if (health == 6)
            {
                plus = enemyPlus.Spawn(gameObject.transform.position);
                Transition(gameObject, plus);
                return new EnemyPlus(this);
            }

            if (estado is DeadEnemy)
            {
                Destroy(gameObject);
                
            }
            if (health <= 0)
            {
                GameObject.Find("Fly").GetComponent<Factory.Spawn>().elive = false;
                Destroy(gameObject);
                
                

                return new DeadEnemy(this);
            }
            return estado;
                
        }
        /// <summary>
        /// Instantiates a copy of nextForm at the current position, then destroys the current
        /// object along with this component.
        /// </summary>
        public void Transition(GameObject currentForm, Object nextForm)
        {
            Instantiate(nextForm, currentForm.transform.position, Quaternion.identity);
            Destroy(currentForm);
            
        }
        
   
            

        
    }
}
