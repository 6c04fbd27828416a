using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace HackNslash
{
    /// <summary>
    /// Rotating projectile flying toward a target point. Explode widens its collision area.
    /// </summary>
    class Meteor : Unit
    {
        public Vector2 Mark;     // vid skapandet av ett Meteor objekt ska en ny Vector2 målpunt finnas med som argument
        public Vector2 Direction;
        /// <summary>
        /// Hides Unit.Speed, so code holding a Unit reference reads the base field, not this one.
        /// </summary>
        public float Speed = 14f;       // hur snabbt meteoren förflyttar sig
        private float rot;              // sätter graden på texturens rotering

        private Texture2D spriteSheet;
        private float spriteTimer = 0f;
        private float interval = 120f;
        private int currentFrame = 1;
        private int frameWidth = 338;
        private int frameHeight = 311;
        private Rectangle spriteRect;

        public Meteor(Vector2 pos, Vector2 mark)     // skapar ett meteor objekt
        {
            Mark = mark;        // sätter vector2 målpunten
            Position = pos;     // sätter start läget för objektet
        }

        public void LoadContent(ContentManager Content)
        {   
            Texture = Content.Load<Texture2D>("meteor");    // laddar in texturen
            spriteSheet = Content.Load<Texture2D>("meteoreld");
        
        }


        public override void Update(GameTime gameTime)        // update funktionen kallar på ärvda update metoden
        {
            rot -= 0.2f;
            // Overrides the initial 120 each frame, so frames change every 60 ms.
            interval = 60f;

            spriteTimer+=(float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (spriteTimer > interval)
            {
                currentFrame++;
                spriteTimer = 0;
            }
            
            // Frames cycle 0, 1, 2, starting from 1.
            if (currentFrame == 3)
            {
                currentFrame = 0;
            }

            // Frame 2 starts at x = 676 in the sheet.
            spriteRect = new Rectangle(currentFrame * frameWidth, 0, frameWidth, frameHeight);

            base.Update(gameTime);

        }

        public void Draw(SpriteBatch spriteBatch)        // funktion för att rita ut texturen med förskjutningar
        {
            
            // Rotates around (32, 32) in the texture. rot drops 0.2 radians per Update.
            spriteBatch.Draw(Texture, Position, null, Color.White, rot, new Vector2(32, 32), 1f, SpriteEffects.None, 0.2f);

        }

        public void Move()              // funktion som flyttar på objektet i en viss riktning
        {
            // Direction must be non-zero, since normalizing a zero vector gives NaN.
            Direction.Normalize();      // gör riktningen till en enhetsvektor
            Position += Direction * Speed;  // förflyttar med en orginal hastighet
        }

        public void Explode()   // sätter kollisionsrektangeln runt explosionen
        {
            // A 128×128 box starting 32 pixels above and to the left of Position.
            Rectangle = new Rectangle((int)Position.X-32, (int)Position.Y-32, 128, 128);
        }

    }
}
