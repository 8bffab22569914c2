/*
 * Holds the player's health and current PlayerState, and swaps the visible form when health hits
 * set values. LevarDano and Upgrade hand off to the state, which may change health and then calls
 * PlayerCheck; PlayerCheck spawns the matching form and returns the next state. The factories are
 * created in Start, so PlayerCheck must not run before Start.
 */
using UnityEngine;
using Factory;


namespace Player
{
    public class Player : MonoBehaviour
    {

        private Factory.Factory uFactory = new Factory.Factory();

        ObjectFactory normalPlayer;
        ObjectFactory playerMinus;
        ObjectFactory playerPlus;

        Object normal;
        Object minus;
        Object plus;

        public float health;

        protected PlayerState estado;


        /// <summary>
        /// The starting state is NormalPlayer whatever the starting health.
        /// </summary>
        public Player()
        {
            estado = new NormalPlayer(this);
        }

        void Start()
        {
            normalPlayer = uFactory.FactoryType("normalplayer");
            playerMinus = uFactory.FactoryType("playerminus");
            playerPlus = uFactory.FactoryType("playerplus");
        }


        public void LevarDano()
        {
            estado = estado.LevarDano();
        }

        public void Upgrade()
        {
            estado = estado.Upgrade();
        }




        void Update()
        {
            // Transition clones an already spawned "PLAYER1", which yields a copy named
            // "PLAYER1(Clone)"; any object with that name is removed each frame.
            Destroy(GameObject.Find("PLAYER1(Clone)"));
        }

     
        public PlayerState PlayerCheck()
        {
            
            // Each comparison is against a freshly created object, so it never matches estado and
            // the branch is chosen by health alone: 4 gives normal, 2 minus, above 4 plus, 0 or
            // below destroys. Health 3 keeps the current state.
            if (estado != new NormalPlayer(this) && health == 4)
            {
                normal = normalPlayer.Spawn(gameObject.transform.position);
                Transition(gameObject, normal);
                return new NormalPlayer(this);
            }

            else if (estado != new PlayerMinus(this) && health == 2)
            {
                minus = playerMinus.Spawn(gameObject.transform.position);
                Transition(gameObject, minus);
                return new PlayerMinus(this);
            }

            else if (estado != new PlayerPlus(this) && health > 4)
            {
                plus = playerPlus.Spawn(gameObject.transform.position);
                Transition(gameObject, plus);
                return new PlayerPlus(this);
            }

            else if (health <= 0)
            {
                Destroy(gameObject);
                return new DeadPlayer(this);
            }

            else return estado;


        }

        /// <summary>
        /// Destroy takes effect at the end of the frame, so the caller can still return its new
        /// state.
        /// </summary>
        public void Transition(GameObject currentForm, Object nextForm)
        {
            Instantiate(nextForm, currentForm.transform.position, Quaternion.identity);
            Destroy(currentForm);
           
        }

    }
}
