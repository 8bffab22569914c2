/*
 * Weakest enemy state, which sets health to 1 on entry; damage rechecks health, and upgrade adds
 * one before rechecking.
 */
using Player;
using UnityEngine;

namespace Enemy
{
    public class EnemyMinus : EnemyState
    {
        public EnemyMinus(Enemy enemy) : base(enemy)
        {
            enemy.health = 1;
        }

        public override EnemyState LevarDano()
        {
            return enemy.EnemyCheck();
        }


        public override EnemyState Upgrade()
        {
            enemy.health++;
            return enemy.EnemyCheck();
        }
    }
}
