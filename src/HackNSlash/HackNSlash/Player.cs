/*
 * Runs the keyboard-controlled player: arrow keys set facing and movement flags, Space starts a
 * timed attack, Q drinks a potion, and sprite frames are picked from a sheet by facing row and
 * frame column. The call order matters: LoadContent copies HitPoints into MaxHp, Initialize then
 * derives HpOnePercent, Update reads input and sets the Move flags, Move applies them, and Draw
 * places the HUD around the camera position it is given. Damage and healing both pass through
 * CalcylatePercentHp, which keeps HitPoints, PercentHp and the HUD bar width rectWidth in step.
 * Update clamps those three values each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace HackNslash
{
    class Player : Unit
    {
        public int Gold = 0;
        /// <summary>
        /// Counts updates since the attack began and drives the attack's sound, slash and end
        /// timing.
        /// </summary>
        private int timer = 0;
        public int Potions;
        public int DamageResist = 0;
        public float PercentHp = 100f;
        private int invulnerableTimer;
        private Color color = new Color(100, 100, 100, 100);
        public int MaxHp;
        public float HpOnePercent;
        public bool Dead;

        public bool Left;
        public bool Right;
        public bool Up;

        public bool Attacking;
        public bool Slash;

        public bool MoveLeft;
        public bool MoveRight;
        public bool MoveUp;
        public bool MoveDown;

        private float onePercentWidth;

        private Texture2D hpBar;
        private SpriteFont font;
        private Rectangle hpRect;

        private SoundEffect playerHit;

        public Rectangle HitBox;

        public bool Movement = true;


        public bool Down = true;

        private Rectangle spriteRect;

        private SoundEffect sword;

        public bool Invulnerable = false;

        /// <summary>
        /// Full pixel width of the HUD health bar, the same as the 1400 px black background bar.
        /// </summary>
        private float rectWidth = 1400f;

        private KeyboardState ks;
        private KeyboardState lastKs;

        /// <summary>
        /// Row of the sprite sheet for the current facing: 0 down, 64 left, 128 right, 192 up.
        /// </summary>
        private int spriteRectY;

        private float percentWidth = 100f;

        private float spriteTimer = 0f;
        /// <summary>
        /// Milliseconds per animation frame: 120 while walking and 600 while attacking.
        /// </summary>
        private float interval = 120f;

        private int currentFrame = 1;
        private int frameWidth = 64;
        private int frameHeight = 64;

        public Player()
        {
            Damage = 3;
            HitPoints = 64;
            Position = new Vector2(150, 150);

            Speed = 4;

            HitBox = new Rectangle((int)Position.X, (int)Position.Y, 64, 64);

        }
        public void Initialize()
        {
            // Must follow LoadContent, which sets MaxHp; with MaxHp 64 this gives 1.5625 percent
            // per point, but with MaxHp still 0 the float division gives infinity.
            HpOnePercent = 100f / MaxHp;

            onePercentWidth = HpOnePercent / rectWidth;
            
        }

        /// <summary>
        /// A negative dmg heals: UsePotion passes -30. With 64 HP, 10 damage leaves 54 HP,
        /// PercentHp 84.375 and rectWidth 1181.25. The hit sound plays only for positive damage,
        /// and any applied change starts invulnerability.
        /// </summary>
        public void CalcylatePercentHp(int dmg)
        {
            if (!Invulnerable)
            {
                if (dmg > 0)
                    playerHit.Play();

                HitPoints -= dmg;

                PercentHp = HpOnePercent * HitPoints;
                // 21.875 is 1400 / 64, so the bar is exactly full at 64 HitPoints.
                rectWidth = HitPoints * 21.875f;

                percentWidth = PercentHp;

                Invulnerable = true;
            }

        }

        public void LoadContent(ContentManager Content)
        {
            hpBar = Content.Load<Texture2D>("16x16");
            font = Content.Load<SpriteFont>(@"font\font");
            Texture = Content.Load<Texture2D>(@"spritesheet");
            MaxHp = (int)HitPoints;
            playerHit = Content.Load<SoundEffect>(@"ljud\playerhit");
            sword = Content.Load<SoundEffect>(@"ljud\svärd");
        }
        public override void Update(GameTime gameTime)
        {
            // Keeping the previous keyboard state lets the Q check fire once per press.
            lastKs = ks;
            ks = Keyboard.GetState();
            // The source rectangle uses the frame and row left by the previous update.
            spriteRect = new Rectangle(currentFrame * frameWidth, spriteRectY, frameWidth, frameHeight);

            // These clamps run before the rest of Update, so damage past zero shows as 0 from the
            // next frame.
            if (HitPoints <= 0)
                HitPoints = 0;
            if (PercentHp <= 0)
                PercentHp = 0;
            if (rectWidth <= 0)
                rectWidth = 0;

            if (Invulnerable == true)
            {
                invulnerableTimer++;
                // Invulnerability lasts 60 updates after it was set.
                if (invulnerableTimer == 60)
                {
                    invulnerableTimer = 0;
                    Invulnerable = false;
                }
            }
            // Walking advances one frame per 120 ms of game time and wraps from 4 back to 0, so
            // frames 0 to 3 loop.
            if (MoveRight || MoveLeft || MoveUp || MoveDown)
            {
                interval = 120;
                spriteTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (spriteTimer > interval)
                {
                    currentFrame++;
                    spriteTimer = 0f;
                }
                if (currentFrame == 4)
                {
                    currentFrame = 0;
                }
            }
            else
                if (Attacking == true)
                {
                    // currentFrame is reset to 4 on every attacking update, so frame 5 appears
                    // only on the update after the 600 ms timer passes.
                    interval = 600;
                    currentFrame = 4;
                    spriteTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    if (spriteTimer > interval)
                    {
                        currentFrame++;
                        spriteTimer = 0f;
                    }
                    if (currentFrame == 6)
                    {
                        currentFrame = 4;
                    }
                    interval = 600;
                }
                else
                    currentFrame = 0;

            Rectangle = new Rectangle((int)Position.X, (int)Position.Y, 64, 64);

            KeyboardState keys = Keyboard.GetState();

            // Facing and the hitbox stay frozen while an attack has Movement off.
            if(Movement == true)
            {
                // Facing is decided in the order Left, Right, Up, Down, so with several keys held
                // the later one wins (Down over Up over Right over Left). The Move flags stay
                // independent, which allows diagonal walking.
                if (keys.IsKeyDown(Keys.Left))
                {
                    MoveLeft = true;
                    Left = true;
                    Up = false;
                    Right = false;
                    Down = false;
                }
                else
                {
                    MoveLeft = false;
                }
                if (keys.IsKeyDown(Keys.Right))
                {
                    MoveRight = true;
                    Right = true;
                    Left = false;
                    Up = false;
                    Down = false;
                }
                else
                {
                    MoveRight = false;
                }

                if (keys.IsKeyDown(Keys.Up))
                {
                    MoveUp = true;
                    Up = true;
                    Down = false;
                    Left = false;
                    Right = false;
                }
                else
                {
                    MoveUp = false;
                }
                if (keys.IsKeyDown(Keys.Down))
                {
                    MoveDown = true;
                    Down = true;
                    Up = false;
                    Left = false;
                    Right = false;
                }
                else
                {
                    MoveDown = false;
                }
                // The sword hitbox is placed one 64 px tile past the player's side in the facing
                // direction.
                if(Left == true)
                {
                    HitBox.X = (int)Position.X - 64;
                    HitBox.Y = (int)Position.Y;
                    spriteRectY = 64;
                }
                if(Right == true)
                {
                    HitBox.X = (int)Position.X + 64;
                    HitBox.Y = (int)Position.Y;
                    spriteRectY = 128;
                }
                if(Down == true)
                {
                    spriteRectY = 0;
                    HitBox.X = (int)Position.X;
                    HitBox.Y = (int)Position.Y + 64;
                    HitBox.Width = 64;
                }
                if(Up == true)
                {
                    spriteRectY = 192;
                    HitBox.X = (int)Position.X;
                    HitBox.Y = (int)Position.Y - 64;
                    HitBox.Width = 64;
                }
            }
            // Attacks can start only while HitPoints is above zero.
            if(HitPoints > 0)
            {
                if(keys.IsKeyDown(Keys.Space))
                {
                    Attacking = true;
                }
            }
             if(ks.IsKeyDown(Keys.Q))
            {
                if(lastKs.IsKeyUp(Keys.Q))
                {
                    UsePotion();
                }
            }

            // The sword sound plays on update 1 and Slash is on for updates 1 to 9. At update 30
            // the attack ends and movement returns.
            if (Attacking == true)
            {
                Movement = false;
                timer++;
                if(timer == 1)
                {
                    sword.Play();
                }
                Slash = true;
                color = new Color(255, 100, 100, 100);
                if (timer >= 10)
                {
                    Slash = false;
                    color = new Color(100, 100, 100, 100);
                }
                if (timer == 30)
                {
                    
                    Movement = true;
                    timer = 0;
                    Attacking = false;

                }
            }
            // These upper clamps undo overheal from potions, e.g. 50 HP plus 30 becomes 80 and is
            // cut to MaxHp 64 here.
            if (PercentHp > 100)
                PercentHp = 100;
                                      
            if(HitPoints > MaxHp)
                HitPoints = MaxHp;

            if(rectWidth > 1400)
                rectWidth = 1400;

            base.Update(gameTime);
        }
        /// <summary>
        /// Opposite flags cancel, so holding Left and Right together leaves X unchanged.
        /// </summary>
        public void Move()
        {
            if (Movement == true)
            {
                if (MoveLeft == true)
                {
                    Position.X -= Speed;
                }
                if (MoveRight == true)
                {
                    Position.X += Speed;
                }
                if (MoveUp == true)
                {
                    Position.Y -= Speed;
                }
                if (MoveDown == true)
                {
                    Position.Y += Speed;
                }
             }
         }

        /// <summary>
        /// Does nothing with no potions or at full HP. Otherwise it clears Invulnerable first so
        /// that CalcylatePercentHp applies the heal, which then sets Invulnerable again.
        /// </summary>
        public void UsePotion()
        {
            if(Potions <= 0)
            {
            }
            else
            {
                if(HitPoints == MaxHp)
                {

                }
                else
                {
                    Invulnerable = false;
                    CalcylatePercentHp(-30);
                    Potions--;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 camPos)
        {

           // The HUD is laid out relative to camPos: the bar starts 700 px left of and 460 px
           // above it and is rectWidth wide.
           hpRect = new Rectangle((int)camPos.X - 700, (int)camPos.Y - 460, (int)rectWidth, 40);

            Color drawColor = Color.White;
            Rectangle killRect = new Rectangle((int)camPos.X - 700, (int)camPos.Y - 460, 1400, 40);
            spriteBatch.DrawString(font, (int)PercentHp + "%", new Vector2(camPos.X, camPos.Y - 470f), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(font, Gold.ToString() + " Gold", new Vector2(camPos.X + 10, camPos.Y - 430f), Color.Gold);
            spriteBatch.DrawString(font, Damage + " Damage", new Vector2(camPos.X - 220, camPos.Y - 430f), Color.DarkSeaGreen);
            spriteBatch.DrawString(font, HitPoints + " HP", new Vector2(camPos.X + 250, camPos.Y - 430f), Color.Red);
            spriteBatch.DrawString(font, Potions + " Potions", new Vector2(camPos.X + 400, camPos.Y - 430f), Color.Green);
            spriteBatch.DrawString(font, DamageResist + " Damage Resist", new Vector2(camPos.X - 600, camPos.Y - 430f), Color.Blue);
            spriteBatch.Draw(hpBar, hpRect, null, Color.Red, 0f, Vector2.Zero, SpriteEffects.None, 0.08f);
            // The black full-width bar at depth 0.09 sits behind the red bar at 0.08 when the
            // batch sorts back-to-front.
            spriteBatch.Draw(hpBar, killRect, null, Color.Black, 0f, Vector2.Zero, SpriteEffects.None, 0.09f);

            // The player is drawn translucent while invulnerable.
            if (Invulnerable)
            {
                drawColor = new Color(250, 250, 250, 100);
            }
            else
                drawColor = Color.White;

            // The 1.2 scale draws the 64 px frame at about 77 px, while Rectangle and HitBox stay
            // 64 px.
            spriteBatch.Draw(Texture, Position, spriteRect, drawColor, 0f, Vector2.Zero, 1.2f, SpriteEffects.None, 0.21f);
            
        }
    }
    
}
