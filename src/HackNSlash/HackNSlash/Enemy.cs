/*
 * Models an enemy that walks along a caller-set Direction, takes hits with a short invulnerable
 * window and draws a percent health bar above itself. Initialize must run after HitPoints is set,
 * because CalcylatePercentHp scales the remaining HitPoints by HpOnePercent. Update rebuilds the
 * body and health-bar rectangles from Position on every frame and counts down invulnerability.
 * Knockback reads the shared Game1.Playerdirection to push the enemy away.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace HackNslash
{
    class Enemy : Unit
    {
        private int timer;
        public float HpOnePercent;
        public Texture2D HpBar;
        public Rectangle HpRect;
        public int MaxHp;
        public SpriteFont Font;

        public Vector2 Direction;



        public float PercentHp = 100f;

        private int invulTimer;
        private bool invulnerable = false;

        public Enemy(Vector2 pos, int dmg, float hp)
        {
            Damage = dmg;
            HitPoints = hp;
            Position = pos;
            Speed = 1;
            Rectangle = new Rectangle((int)Position.X, (int)Position.Y, 64, 64); 
        }
        public void LoadContent(ContentManager Content)
        {
            HpBar = Content.Load<Texture2D>("16x16");
            Texture = Content.Load<Texture2D>("enemy");
            Font = Content.Load<SpriteFont>(@"font\hpfont");

        }
        /// <summary>
        /// Directions 1 to 4 push 10 px along -X, -Y, +X or +Y; any other value leaves the enemy in
        /// place.
        /// </summary>
        public void Knockback()
        {
            int knockBack = 10;
            if (Game1.Playerdirection == 1)
            {
                Position.X -= knockBack;
            }
            if (Game1.Playerdirection == 2)
            {
                Position.Y -= knockBack;
            }
            if (Game1.Playerdirection == 3)
            {
                Position.X += knockBack;
            }
            if (Game1.Playerdirection == 4)
            {
                Position.Y += knockBack;
            }
        }
        public override void Update(GameTime gameTime)
        {
            Rectangle = new Rectangle((int)Position.X, (int)Position.Y, 64, 64);
            // The bar's width in pixels equals PercentHp, so full health gives a 100 px bar drawn
            // 15 px left of and 40 px above the sprite.
            HpRect = new Rectangle((int)Position.X - 15, (int)Position.Y - 40, (int)PercentHp, 10);
            // MaxHp is overwritten with the current HitPoints on every update.
            MaxHp = (int)HitPoints;
            if (HitPoints <= 0f) //stops hp to go below 0
                HitPoints = 0;
            // The window lasts 30 updates after the first accepted hit.
            if (invulnerable == true)
            {
                invulTimer++;
                if (invulTimer == 30)
                {
                    invulTimer = 0;
                    invulnerable = false;
                }
            }
            base.Update(gameTime);
        }


        public void Initialize()
        {
            // With 20 HitPoints this gives 5 percent per point; HitPoints must be nonzero here.
            HpOnePercent = 100 / HitPoints;
        }

        /// <summary>
        /// Damage is applied only when not invulnerable, e.g. 20 HP and 3 damage leave 17 HP and 85
        /// percent. Hits during the window are ignored and don't restart invulTimer.
        /// </summary>
        public void CalcylatePercentHp(int dmg)
        {
            if (!invulnerable)
            {
                HitPoints -= dmg;

                PercentHp = HpOnePercent * HitPoints;
            }
            invulnerable = true;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            
            spriteBatch.Draw(Texture, Position, null, Color.DarkGreen, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.1f);
        }
        public void DrawHp(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(Font, (int)PercentHp + "%", Position - new Vector2(0, 65), Color.Black, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.1f);
            spriteBatch.Draw(HpBar, HpRect, null, Color.Red, 0f, Vector2.Zero, SpriteEffects.None, 0.1f);
        }

        public void Move()
        {
            // Normalizing lets Speed alone set the step length, so any nonzero Direction moves 1
            // unit per call.
            Direction.Normalize();
            Position += Direction * Speed;

        }
    }
}
