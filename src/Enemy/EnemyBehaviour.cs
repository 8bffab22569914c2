/*
 * Moves an enemy up and down toward the player and drives its up/down animation each frame. Update
 * first removes any object named "Enemy(Clone)(Clone)" and looks up the tracked "Enemy(Clone)"
 * transform again if it was destroyed. It handles death by clearing the spawner's elive flag. It
 * then sets the animator from the tracked object's vertical change and moves this object toward
 * the player's height plus a small sine wave, clamped to a fixed band.
 */
using Factory;
using Player;
using UnityEngine;
using UnityEngine.Playables;

namespace Enemy
{
    public class EnemyBehaviour : MonoBehaviour
    {
        GameObject player;
        Transform playerTransform;
        Vector3 mobPos;
        PlayerMovement V;
        bool UP;
        float dT;


        Vector3 direction;
        float vel;
        Vector3 PPos;
        float speed=0.1f;
        Animator Anim;
        Transform T;

        /// <summary>
        /// Returns a value in [-0.05, 0.05) from a new System.Random on each call.
        /// </summary>
        static float NextFloat()
        {

            System.Random random = new System.Random();

            double val = (random.NextDouble() * 0.1 - 0.05);

            return (float)val;
        }

        // Start is called before the first frame update
        void Start()
        {
            T = GameObject.Find("Enemy(Clone)").transform;
            PPos = T.position;
            
            Anim = GetComponentInChildren<Animator>();

            

        }

        // Update is called once per frame
        void Update()
        {

            

            Destroy(GameObject.Find("Enemy(Clone)(Clone)"));
            // Unity reports a destroyed object's reference as null, so a replaced enemy is looked
            // up again by name.
            if (T == null)
            {
                T = GameObject.Find("Enemy(Clone)").transform;
                PPos = T.position;

                Anim = GetComponentInChildren<Animator>();
            }
            if(gameObject.GetComponent<Enemy>().health <= 0)
            {
                GameObject.Find("Fly").GetComponent<Factory.Spawn>().elive = false;
                Destroy(gameObject);
            }
            // These loops hold the frame until an object named PLAYER1 exists; Spawn gives the
            // player that name.
            while (player == null) 
            {
                player = GameObject.Find("PLAYER1");
                playerTransform = player.transform;
            }
            while (!UP)
            {
                
                if (GameObject.Find("PLAYER1"))
                {
                    player = GameObject.Find("PLAYER1");
                    playerTransform = player.transform;
                    
                    UP = true;

                }


            }
            // Only the sign of the vertical change matters: e.g. 0.50 to 0.52 sets UP, and no
            // change clears both bools.
            direction = T.position - PPos;
            vel = direction.y;

            if (vel == 0)
            {
                Anim.SetBool("UP", false);
                Anim.SetBool("DOWN", false);
            }
            if (vel < 0)
            {
                Anim.SetBool("UP", false);
                Anim.SetBool("DOWN", true);
            }
            if(vel > 0)
            {
                Anim.SetBool("UP", true);
                Anim.SetBool("DOWN", false);
            }
            PPos = T.position;


            dT = Time.deltaTime;
            mobPos = transform.position;

            

            if (player != null && UP)
            {
               
                // The target height swings by up to 0.05 around the player's height and is clamped
                // to [0.406, 0.593], e.g. 0.62 becomes 0.593. Each frame's move is capped at speed
                // times frame time.
                mobPos.y = playerTransform.position.y + (0.05f) * Mathf.Sin(Time.time * 2);
                
                if (mobPos.y <= 0.593f && mobPos.y >= 0.406f)
                {
                    transform.position = Vector3.MoveTowards(transform.position, mobPos, dT * speed);
                    
                    
                }else if (mobPos.y >= 0.593f)
                {
                    mobPos.y = 0.593f;
                    transform.position = Vector3.MoveTowards(transform.position, mobPos, dT * speed);
                    
                }
                 else if (mobPos.y <= 0.406f)
                {
                    mobPos.y = 0.406f;
                    transform.position = Vector3.MoveTowards(transform.position, mobPos, dT * speed);
                    
                }
                
            }
           
            
        }

    }

}
