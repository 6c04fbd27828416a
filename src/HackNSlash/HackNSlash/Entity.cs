/*
 * Base type for game objects, holding a texture, a position and a collision rectangle that derived
 * types set and read; its own Draw draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace HackNslash
{
    class Entity
    {
        public Texture2D Texture;
        public Vector2 Position;
        public Rectangle Rectangle;

        public Entity()
        {

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            
        }



        
    }
}
