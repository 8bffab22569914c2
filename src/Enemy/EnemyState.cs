/*
 * Base for enemy states: each holds its Enemy and returns the next state after damage or an
 * upgrade.
 */
using UnityEngine;


namespace Enemy
{
    public abstract class EnemyState
    {
        public Enemy enemy;
        
        public abstract EnemyState LevarDano();
        public abstract EnemyState Upgrade();
        
        public EnemyState(Enemy enemy)
        {
            this.enemy = enemy;
        }
        
        

        
        
    }
}
