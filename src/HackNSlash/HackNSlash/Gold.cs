/*
 * A gold pickup that shows a coin, its amount in gold text and a black box behind that text.
 * Update must run before Draw each frame, because it rebuilds both the collision rectangle and the
 * box rectangle from Position. Move steps Position along Direction, which the caller sets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace HackNslash
{
    class Gold : Entity
    {
        public int Amount;
        private SpriteFont font;
        private int speed = 10;
        public Vector2 Direction;
        private Texture2D fyrkant;
        private Rectangle fyrkantRect;

        public Gold(Vector2 pos, int amount)
        {
            Position = pos;
            Amount = amount;
        }

        public void LoadContent(ContentManager Content)
        {
            Texture = Content.Load<Texture2D>("coin");
            font = Content.Load<SpriteFont>("font\\hpfont");
            fyrkant=Content.Load<Texture2D>("16x16");
        }

        public void Update()
        {
            Rectangle = new Rectangle((int)Position.X, (int)Position.Y, 16, 16);
            // The box is 30 by 20 pixels and starts 25 pixels above the coin, behind the amount
            // text drawn 30 pixels up.
            fyrkantRect = new Rectangle((int)Position.X, (int)Position.Y - 25, 30, 20);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Texture, Position, null, Color.Gold, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.2f);
            spriteBatch.DrawString(font, Amount.ToString(), Position-new Vector2(0,30), Color.Gold, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.14f);
            spriteBatch.Draw(fyrkant, fyrkantRect, null, Color.Black, 0, Vector2.Zero, SpriteEffects.None, 0.15f);
        }

        public void Move()
        {
            
            // Normalizing makes each step exactly speed pixels long, so a Direction of (3,4)
            // becomes (0.6,0.8) and moves the coin by (6,8).
            Direction.Normalize();
            
            Position += Direction * speed;
        }

    }
}
