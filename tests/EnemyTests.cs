/*
 * Checks the enemy ship of scene 0: its replacement after death, the form picked for each health,
 * its chase of the player's height, and its shots. Each test loads the scene with Game.Start and
 * runs two frames before looking the enemy up. A destroyed object compares equal to null only once
 * the frame that destroyed it has ended, so each such check follows an Engine.Frame.
 */
using Enemy;
using Factory;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EnemyTests
    {
        [Fact]
        public void AnEnemyAtZeroHealthIsReplacedTheNextFrame()
        {
            Game.Start();
            Game.Frames(2);
            var enemy = GameObject.Find("Enemy(Clone)");
            enemy.GetComponent<Enemy.Enemy>().health = 0;
            Engine.Frame();
            Assert.True(enemy == null);
            Assert.False(Game.Find<Spawn>("Fly").elive);
            // The frame that destroys the enemy also clears elive, and the next frame brings a new
            // Enemy(Clone) and sets elive again.
            Engine.Frame();
            Assert.True(GameObject.Find("Enemy(Clone)") != null);
            Assert.True(Game.Find<Spawn>("Fly").elive);
        }

        [Fact]
        public void UpgradeSwapsInTheNextFormInPlace()
        {
            Game.Start();
            Game.Frames(2);
            var old = GameObject.Find("Enemy(Clone)");
            old.GetComponent<Enemy.Enemy>().health = 1;
            old.GetComponent<Enemy.Enemy>().Upgrade();
            Engine.Frame();
            Assert.True(old == null);
            // StartsWith also matches names that extend Enemy(Clone), so a single match rules out
            // a second enemy under either name.
            var minus = Assert.Single(Engine.scene, o => o.name.StartsWith("Enemy(Clone)"));
            Assert.Equal(2, minus.GetComponent<Enemy.Enemy>().health);
            Assert.Equal(old.transform.position.x, minus.transform.position.x);
        }

        [Fact]
        public void EnemyCheckPicksTheFormFromHealth()
        {
            Game.Start();
            Game.Frames(2);
            // The factory gives the normal, minus and plus forms health 4, 2 and 6, so each
            // replacement keeps the health set here.
            foreach (var (health, state) in new[] { (4f, typeof(NormalEnemy)), (2f, typeof(EnemyMinus)), (6f, typeof(EnemyPlus)) })
            {
                var old = GameObject.Find("Enemy(Clone)");
                old.GetComponent<Enemy.Enemy>().health = health;
                Assert.IsType(state, old.GetComponent<Enemy.Enemy>().EnemyCheck());
                Engine.Frame();
                Assert.True(old == null);
                Assert.Equal(health, Game.Find<Enemy.Enemy>("Enemy(Clone)").health);
            }

            var last = GameObject.Find("Enemy(Clone)");
            var enemy = last.GetComponent<Enemy.Enemy>();
            enemy.health = 3;
            // At health 3, EnemyCheck returns the very state object held in the private estado
            // field.
            Assert.Same(Game.State(enemy), enemy.EnemyCheck());
            enemy.health = -1;
            Assert.IsType<DeadEnemy>(enemy.EnemyCheck());
            Assert.False(Game.Find<Spawn>("Fly").elive);
            Engine.Frame();
            Assert.True(last == null);
        }

        [Fact]
        public void TheEnemyFollowsThePlayersHeightWithinTheBand()
        {
            Game.Start();
            Game.Frames(2);
            var enemy = GameObject.Find("Enemy(Clone)");
            var animator = enemy.GetComponent<Animator>();
            var player = GameObject.Find("PLAYER1").transform;
            player.position = new Vector3(player.position.x, 0.9f, player.position.z);
            var y = enemy.transform.position.y;
            Game.Frames(2);
            // Two frames add a single step of 0.2 × deltaTime, about 0.00333 at 1/60, and the
            // comparison rounds to five decimals.
            Assert.Equal(y + 0.2f * Time.deltaTime, enemy.transform.position.y, 5);
            Assert.True(animator.GetBool("UP"));
            Game.Frames(100);
            // With the player above the band, the enemy rests at its top, 0.593; with the player
            // at 0, it rests at the bottom, 0.406.
            Assert.Equal(0.593f, enemy.transform.position.y, 5);

            player.position = new Vector3(player.position.x, 0, player.position.z);
            Game.Frames(2);
            Assert.True(animator.GetBool("DOWN"));
            Game.Frames(150);
            Assert.Equal(0.406f, enemy.transform.position.y, 5);
        }

        [Fact]
        public void TheEnemyFiresAShotEveryTenSecondsFromItsPosition()
        {
            Game.Start();
            Game.Frames(2);
            var enemy = GameObject.Find("Enemy(Clone)");
            var shots = enemy.GetComponent<NPCShoot>().npcvfx;
            Assert.Equal(enemy.transform.position, Assert.Single(shots).transform.position);
            // After 599 frames, about 9.98 s of Time.time, there is still one shot; after 604,
            // about 10.07 s, there are two.
            Game.Frames(597);
            Assert.Single(shots);
            Game.Frames(5);
            Assert.Equal(2, shots.Count);
        }
    }
}
