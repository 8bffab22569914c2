/*
 * Base for the player states; each holds its Player and returns the next state after damage or an
 * upgrade.
 */
using UnityEngine;

namespace Player
{
    public abstract class PlayerState
    {


        public Player player;

        public abstract PlayerState LevarDano();
        public abstract PlayerState Upgrade();


        public PlayerState(Player player)
        {
            this.player = player;
        }

    }
}
