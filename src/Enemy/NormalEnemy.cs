/*
 * Default enemy state, which sets health to 2 on entry; damage rechecks health, and upgrade adds
 * one first, e.g. 2 becomes 3.
 */
using UnityEngine;

namespace Enemy
{
    public class NormalEnemy : EnemyState
    {

        public NormalEnemy(Enemy enemy) : base(enemy)
        {
            enemy.health = 2;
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
