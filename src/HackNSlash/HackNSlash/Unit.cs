using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace HackNslash
{
    /// <summary>
    /// Adds combat stats to Entity.
    /// </summary>
    class Unit : Entity    // ärver alla egenskaper från vår Entity-klass
    {
        public int Damage;       //alla variabler som ska gälla alla vilket är hp, damage, speed. 
        public float HitPoints;
        public float Speed;

        public Unit()
        {

        }

        /// <summary>
        /// Empty by default. Boss and Meteor override it and call it last.
        /// </summary>
        public virtual void Update(GameTime gameTime)  // metoden update i Unit klassen skapas som en virtual varje subclass kommer se sin update definerad som override
        {   
            
        }

    }
}
