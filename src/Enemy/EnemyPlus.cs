/*
 * Strongest enemy state, which sets health to 3 on entry; damage rechecks health, and upgrade
 * changes nothing.
 */
using UnityEngine;

namespace Enemy
{
    public class EnemyPlus : EnemyState
    {
        public EnemyPlus(Enemy enemy) : base(enemy)
        {
            enemy.health = 3;
        }

        public override EnemyState LevarDano()
        {
            return enemy.EnemyCheck();
        }


        public override EnemyState Upgrade()
        {
            return this;
        }
    }
}
