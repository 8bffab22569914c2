/*
 * Four states decide how damage and upgrades affect the player. Upgrades in NormalPlayer and
 * PlayerMinus add 2 health and let PlayerCheck pick the next state; PlayerPlus ignores upgrades,
 * and DeadPlayer ignores both. No damage handler changes health itself.
 */
using UnityEngine;


namespace Player
{
    public class PlayerMinus : PlayerState
    {


        public PlayerMinus(Player player) : base(player) { }

        public override PlayerState LevarDano()
        {
            // Always ends in DeadPlayer; the state PlayerCheck returns is discarded, though
            // PlayerCheck may still spawn a form.
            Debug.Log("Game Over");
            player.PlayerCheck();
            return new DeadPlayer(player);
        }


        public override PlayerState Upgrade()
        {
            Debug.Log("Upgrade to NormalPlayer");
            // From health 2 this gives 4, so PlayerCheck spawns the normal form.
            player.health = player.health + 2;
            return player.PlayerCheck();
        }

    }

    public class NormalPlayer : PlayerState
    {


        public NormalPlayer(Player player) : base(player) { }

        public override PlayerState LevarDano()
        {
            Debug.Log("Player took damage");
            return player.PlayerCheck();
        }


        public override PlayerState Upgrade()
        {
            // From health 4 this gives 6, which is above 4, so PlayerCheck picks the plus form.
            player.health = player.health + 2;
            Debug.Log("Upgrade to PlayerPlus");
            return player.PlayerCheck();
        }
    }

    public class PlayerPlus : PlayerState
    {

        public PlayerPlus(Player player) : base(player) { }

        public override PlayerState LevarDano()
        {
            Debug.Log("PlayerPlus took damage, downgrade to NormalPlayer");
            return player.PlayerCheck();

        }

        public override PlayerState Upgrade()
        {
            Debug.Log("PlayerPlus already achieved");
            return this;
        }

    }


    public class DeadPlayer : PlayerState
    {

        public DeadPlayer(Player player) : base(player) { }


        public override PlayerState LevarDano()
        {
            return this;
        }


        public override PlayerState Upgrade()
        {
            return this;
        }

    }

}
