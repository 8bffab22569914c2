/*
 * Shows the score and upgrades PLAYER1 when the score reaches 10, then 20, 30 and so on.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Player
{
    public class SCORE : MonoBehaviour
    {

        public int score = 0;
        public TextMeshProUGUI text;
        float divider = 10;



        void Start()
        {
        }

        void Update()
        {
            
            text.text = score.ToString();

            // Passes only when score equals divider exactly; a score that jumps past a threshold
            // never triggers it.
            if(score/divider == 1)
            {
                GameObject.Find("PLAYER1").GetComponent<Player>().Upgrade();
                divider += 10;
            }
        }

    }
}
