/*
 * Checks scene 0 as a whole: the ships sliding in, the score text and the upgrade it gives the
 * player, the restart after a collision, and the object made for each factory key.
 */
using System.Linq;
using Enemy;
using Factory;
using Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class GameTests
    {
        [Fact]
        public void GameStartSlidesBothShipsInAndEnablesThemWhenThePlayerArrives()
        {
            // A deltaTime of 0.0001 lets single frames of the slide be inspected, and holding the
            // button shows that no shot is fired while the controls are off.
            Game.Start(0.0001f);
            Input.leftButton = true;
            Engine.Frame();
            var spawn = Game.Find<Spawn>("Fly");
            var player = GameObject.Find("PLAYER1");
            var enemy = Assert.Single(Engine.scene, o => o.name == "Enemy(Clone)");
            Assert.Contains(enemy.GetComponent<Enemy.Enemy>().health, new[] { 2f, 4f, 6f });
            // After one frame the enemy is within 0.001 of eIPos.x, while the player is already
            // more than 0.01 past iPos.x.
            Assert.InRange(enemy.transform.position.x, spawn.eIPos.x, spawn.eIPos.x + 0.001f);
            Assert.InRange(player.transform.position.x, spawn.iPos.x + 0.01f, spawn.fPos.x - 0.01f);

            // Still sliding in: both ships' controls stay off, and neither fires.
            Engine.Frame();
            Assert.False(player.GetComponent<PlayerMovement>().enabled);
            Assert.False(enemy.GetComponent<EnemyBehaviour>().enabled);
            Assert.Empty(player.GetComponent<PlayerShoot>().vfx);
            Assert.Empty(enemy.GetComponent<NPCShoot>().npcvfx);

            Engine.Frame();
            Assert.Equal(spawn.fPos, player.transform.position);
            Assert.True(player.GetComponent<PlayerMovement>().enabled);
            Assert.True(enemy.GetComponent<EnemyBehaviour>().enabled);
            // By the third frame the player sits exactly on fPos with both controls on, and the
            // enemy's x lies between eFPos.x and 0.01 below eIPos.x.
            Assert.InRange(enemy.transform.position.x, spawn.eFPos.x, spawn.eIPos.x - 0.01f);
        }

        [Fact]
        public void TheScoreIsShownAndUpgradesThePlayerOnceAtTen()
        {
            Game.Start();
            Game.Frames(2);
            var score = Game.Find<SCORE>("Score");
            score.score = 15;
            Engine.Frame();
            Assert.Equal("15", score.text.text);
            // A score of 15 shows as text but leaves the player at health 4; a score of 10 brings
            // health 6 and exactly one upgrade line in the log.
            Assert.Equal(4, Game.Find<Player.Player>("PLAYER1").health);

            score.score = 10;
            Game.Frames(3);
            Assert.Equal("10", score.text.text);
            Assert.Equal(6, Game.Find<Player.Player>("PLAYER1").health);
            Assert.Single(Game.log.ToString().Split('\n'), line => line == "Upgrade to PlayerPlus");
        }

        [Fact]
        public void ACollisionRestartsTheGameOnlyAtHealthExactlyZero()
        {
            Game.Start();
            Game.Frames(2);
            var fly = GameObject.Find("Fly");
            var player = GameObject.Find("PLAYER1");
            foreach (var health in new[] { 1f, -1f, 0f })
            {
                player.GetComponent<Player.Player>().health = health;
                player.SendMessage("OnCollisionEnter", new Collision());
                // Destroy waits for the frame's end, but LoadScene marks the old scene destroyed
                // at once, so Fly reads as null right after the message only when the game
                // restarts. Health 0 comes last because the restart discards the player held here.
                Assert.Equal(health != 0, fly != null);
            }
            Engine.Frame();
            // The new scene's player exists only after a frame, and it starts at health 4.
            Assert.Equal(4, Game.Find<Player.Player>("PLAYER1").health);
        }

        [Fact]
        public void EachFactoryKeySpawnsItsPrefabAndAnyOtherKeyGivesNull()
        {
            Game.Start();
            var factory = new Factory.Factory();
            var at = new Vector3(1, 2, 3);
            var expected = new (string key, string name, float health)[]
            {
                ("normalplayer", "PLAYER1", 4), ("playerminus", "PLAYER1", 2), ("playerplus", "PLAYER1", 6),
                ("normalenemy", "Enemy(Clone)", 4), ("enemyminus", "Enemy(Clone)", 2), ("enemyplus", "Enemy(Clone)", 6),
                ("playershot", "PlayerProjectile(Clone)", 0), ("playershotminus", "PlayerProjectileMinus(Clone)", 0),
                ("playershotplus", "PlayerProjectilePlus(Clone)", 0), ("enemyshot", "EnemyProjectile(Clone)", 0),
                ("enemyshotminus", "EnemyProjectileMinus(Clone)", 0), ("enemyshotplus", "EnemyProjectilePlus(Clone)", 0),
            };
            foreach (var (key, name, health) in expected)
            {
                var spawned = factory.FactoryType(key).Spawn(at);
                // The GameObject constructor appends to Engine.scene, so each spawned object is
                // its last entry; players are named PLAYER1, while the other prefabs get (Clone).
                Assert.Same(spawned, Engine.scene.Last());
                Assert.Equal(name, spawned.name);
                Assert.Equal(at, spawned.transform.position);
                // Shots carry neither a Player nor an Enemy, so 0 is their expected health.
                Assert.Equal(health, spawned.GetComponent<Player.Player>()?.health ?? spawned.GetComponent<Enemy.Enemy>()?.health ?? 0);
            }
            // Keys are case-sensitive: NormalPlayer gives null, just as an unknown key does.
            Assert.Null(factory.FactoryType("NormalPlayer"));
            Assert.Null(factory.FactoryType("boss"));
        }
    }
}
