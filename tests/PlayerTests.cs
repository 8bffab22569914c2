/*
 * Checks the player ship: how it follows the mouse's height, its shots while the left button is
 * held, its form swaps through Upgrade, LevarDano and PlayerCheck, and the shot each health fires.
 * The held state is read through Game.State, and Debug.Log lines through Game.log.
 */
using Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayerTests
    {
        [Fact]
        public void ThePlayerFollowsTheMouseOnScreenAndHoldsStillOffIt()
        {
            Game.Start();
            Game.Frames(2);
            var player = GameObject.Find("PLAYER1");
            var animator = player.GetComponent<Animator>();
            Input.mousePosition = new Vector3(0, 1080, 0);
            Engine.Frame();
            // With the mouse at the top edge, 1080, one frame raises the player from 0.502 by
            // deltaTime, about 0.5187 at 1/60.
            Assert.Equal(0.502f + Time.deltaTime, player.transform.position.y, 5);
            Assert.True(animator.GetBool("UP"));
            Game.Frames(10);
            // Ten more frames at that rate would reach about 0.685, so 0.593 is where it stops.
            Assert.Equal(0.593f, player.transform.position.y, 5);

            Input.mousePosition = new Vector3(0, 540, 0);
            Engine.Frame();
            Assert.True(animator.GetBool("DOWN"));
            Assert.False(animator.GetBool("UP"));
            Game.Frames(10);
            // Eleven frames down from 0.593 could cover about 0.183, so 0.4995 is where the mouse
            // at 540 holds it.
            Assert.Equal(0.4995f, player.transform.position.y, 5);

            // One pixel above 1080 or below 0 counts as off the screen, and the player keeps its
            // height.
            foreach (var y in new[] { 1081f, -1f })
            {
                Input.mousePosition = new Vector3(0, y, 0);
                Game.Frames(3);
                Assert.Equal(0.4995f, player.transform.position.y, 5);
            }
        }

        [Fact]
        public void HoldingTheLeftButtonFiresAShotEveryTenSeconds()
        {
            Game.Start();
            Engine.Frame();
            Input.leftButton = true;
            Engine.Frame();
            var player = GameObject.Find("PLAYER1");
            var shots = player.GetComponent<PlayerShoot>().vfx;
            var shot = Assert.Single(shots);
            Assert.Equal("PlayerProjectile(Clone)", shot.name);
            Assert.Equal(player.transform.position, shot.transform.position);
            // After 599 frames, about 9.98 s, there is still one shot; after 604, about 10.07 s,
            // there are two.
            Game.Frames(597);
            Assert.Single(shots);
            Game.Frames(5);
            Assert.Equal(2, shots.Count);
        }

        [Fact]
        public void UpgradeSwapsInThePlusFormAndDamageAtMinusEndsTheGame()
        {
            Game.Start();
            Game.Frames(2);
            var old = GameObject.Find("PLAYER1");
            var player = old.GetComponent<Player.Player>();
            // Two Upgrade calls from the normal form set the plus state and health 6 at once; the
            // object itself is swapped only at the end of the frame.
            player.Upgrade();
            player.Upgrade();
            Assert.IsType<PlayerPlus>(Game.State(player));
            Assert.Equal(6, player.health);
            Engine.Frame();
            var plus = GameObject.Find("PLAYER1");
            Assert.True(old == null);
            Assert.Equal(old.transform.position, plus.transform.position);
            // The replacement keeps the name PLAYER1 and the old position, with no (Clone) suffix.
            Assert.Null(GameObject.Find("PLAYER1(Clone)"));

            player = plus.GetComponent<Player.Player>();
            player.health = 2;
            player.LevarDano();
            Assert.IsType<PlayerMinus>(Game.State(player));
            player.health = 0;
            player.LevarDano();
            Assert.Contains("Game Over", Game.log.ToString());
            Assert.IsType<DeadPlayer>(Game.State(player));
        }

        [Fact]
        public void PlayerCheckPicksTheFormFromHealth()
        {
            Game.Start();
            Game.Frames(2);
            // Each triple is the health set, the form expected and the new object's health: 5
            // picks the plus form, which comes with health 6.
            foreach (var (health, state, formHealth) in new[] { (4f, typeof(NormalPlayer), 4f), (2f, typeof(PlayerMinus), 2f), (5f, typeof(PlayerPlus), 6f) })
            {
                var old = GameObject.Find("PLAYER1");
                old.GetComponent<Player.Player>().health = health;
                Assert.IsType(state, old.GetComponent<Player.Player>().PlayerCheck());
                Engine.Frame();
                Assert.True(old == null);
                Assert.Equal(formHealth, Game.Find<Player.Player>("PLAYER1").health);
            }

            var last = GameObject.Find("PLAYER1");
            var player = last.GetComponent<Player.Player>();
            player.health = 3;
            Assert.Same(Game.State(player), player.PlayerCheck());
            player.health = 0;
            Assert.IsType<DeadPlayer>(player.PlayerCheck());
            Engine.Frame();
            Assert.True(last == null);
            // After death, the frame leaves no PLAYER1 at all.
            Assert.Null(GameObject.Find("PLAYER1"));
        }

        [Fact]
        public void ShotsFollowTheShootersHealthAndNeedAFirePoint()
        {
            Game.Start();
            Engine.Frame();
            var player = GameObject.Find("PLAYER1");
            var enemy = GameObject.Find("Enemy(Clone)");
            var playerShots = player.GetComponent<PlayerShoot>();
            var enemyShots = enemy.GetComponent<Enemy.NPCShoot>();
            // With firerate 1000 on both shooters, the test expects each three frames to end on a
            // shot for the health just set, read as each list's last entry.
            playerShots.firerate = enemyShots.firerate = 1000;
            Input.leftButton = true;
            foreach (var (health, playerShot, enemyShot) in new[]
            {
                (2f, "PlayerProjectileMinus(Clone)", "EnemyProjectileMinus(Clone)"),
                (3f, "PlayerProjectile(Clone)", "EnemyProjectile(Clone)"),
                (4f, "PlayerProjectile(Clone)", "EnemyProjectile(Clone)"),
                (5f, "PlayerProjectilePlus(Clone)", "EnemyProjectilePlus(Clone)"),
            })
            {
                player.GetComponent<Player.Player>().health = health;
                enemy.GetComponent<Enemy.Enemy>().health = health;
                Game.Frames(3);
                Assert.Equal(playerShot, playerShots.vfx[^1].name);
                Assert.Equal(enemyShot, enemyShots.npcvfx[^1].name);
            }

            // After the rename, No Fire Point reaches the log, either from Debug.Log or as an
            // exception message that Engine.Call catches and logs.
            enemy.name = "Renamed";
            Game.Frames(3);
            Assert.Contains("No Fire Point", Game.log.ToString());
        }
    }
}
