/*
 * Moves the player vertically toward the mouse: the cursor's screen y is mapped linearly onto a
 * narrow world y range, and the transform moves toward it at speed units per second while x and z
 * stay at their starting values. The animator flags UP and DOWN follow the direction of travel. A
 * collision reloads scene 0 when the Player health is exactly 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    //Classe do movimento do jogador
    public class PlayerMovement : MonoBehaviour
    {

        Transform T;
        Quaternion Prot;
        Vector3 Ppos;
        Vector2 Mpos;
        public float speed=1.0f;
        float yPos;
        Vector3 SPos;
        Vector3 EPos;
        float step;
        public float dT;
        float ST;

        float Displacement;
        float MD;
        float D;
        float CL;
        Vector3 Pos;

        float Maxspace;
        float Minspace;
        float Maxscreen;

        public Vector3 PlayerPos;

        Animator animator;

        void Start()
        {
            Maxscreen = 1080f;
            Minspace = 0.406f;
            Maxspace = 0.593f;
           
            // x and z are copied only once, so any change to them made elsewhere is overwritten on
            // the next frame the player moves.
            SPos.x = transform.position.x;
            SPos.z = transform.position.z;
            EPos.z = transform.position.z;
            EPos.x = transform.position.x;
            animator = GetComponentInChildren<Animator>();
            
        }

        void Update()
        {

            dT = Time.deltaTime;
            step = dT * speed;

            Mpos = Input.mousePosition;
            yPos = Mpos.y;
            SPos.y = transform.position.y;
            // Maps 0..1080 pixels onto 0.406..0.593; for example y = 540 gives 0.406 + 540 * 0.187
            // / 1080 = 0.4995.
            EPos.y = Minspace + (yPos * (Maxspace - Minspace) / Maxscreen);

            // A cursor below 0 or above 1080 leaves the player where it is for that frame.
            if (yPos <= Maxscreen && yPos >= 0)
            {
                // Uses exact float equality, so both flags clear only once the position has
                // reached the target.
                if (SPos.y ==EPos.y || SPos.y== EPos.y+1 || SPos.y == EPos.y-1)
                {
                    animator.SetBool("UP", false);
                    animator.SetBool("DOWN", false);
                }

                if (SPos.y < EPos.y)
                {
                    animator.SetBool("UP", true);
                    animator.SetBool("DOWN", false);
                }

                if (SPos.y > EPos.y)
                {
                    animator.SetBool("UP", false);
                    animator.SetBool("DOWN", true);
                }

                // MoveTowards moves at most step = deltaTime * speed and never overshoots EPos.
                transform.position = Vector3.MoveTowards(SPos, EPos, step);
            }
            Ppos = transform.position;
            Prot = transform.rotation;
            T = transform;
            PlayerPos = transform.position;

        }

        void OnCollisionEnter(Collision col)
        {

                // Needs a Player component on the same object.
                if (gameObject.GetComponent<Player>().health == 0)
                {

                    SceneManager.LoadScene(0);

                }
            
        }

    }
}
