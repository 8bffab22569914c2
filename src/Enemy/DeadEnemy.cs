/*
 * Final enemy state: damage and upgrade both return this same state, so the enemy stays dead.
 */
using UnityEngine;

namespace Enemy
{
    public class DeadEnemy : EnemyState
    {

        public DeadEnemy(Enemy enemy) : base(enemy)
        {

        }

        public override EnemyState LevarDano()
        {
            return this;
        }

        public override EnemyState Upgrade()
        {
            return this;
        }
    }
}
