using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace HackNslash
{
    /// <summary>
    /// Boss unit. HitPoints is the real health, PercentHp drives the hp bar and text, and
    /// Alive/Bossfight/Invulnerable are switched by Update and CalcylatePercentHp.
    /// </summary>
    class Boss:Unit
    {
        public int TimesKilled = 0;   //iniasierar om hur många gånger bossen har dött
        public float PercentHp = 100;   // Boss hp i procent 100% i början
        public float HpOnePercent;
        public Rectangle BossArea;      // kollisionsrektangel för triggande av boss fighten
        private Texture2D hpRect;       // texturen för hp displayen
        private SpriteFont font;    //typsnittet för hp procent
        private Rectangle rect;     // hp barens position rektangel
        public bool Alive = true;
        public bool Bossfight;
        private int invulTimer; //timern för bossens invulnerability
        private int spawnTimer; //timer för döda bossens spawn
        private int width = 100; // påbörjar rektangelns bredd i pixlar
        public bool Invulnerable;   //gör boss skadefri en viss tid
        public int MaxHp = 1500;

        /// <summary>
        /// Field initializers run before this body, so MaxHp is already 1500 here.
        /// </summary>
        public Boss()
        {
            HitPoints = MaxHp;
            Damage = 0;
            Position = new Vector2(300, 1564);
        }

        public void LoadContent(ContentManager Content)
        {
            Texture = Content.Load<Texture2D>("boss");
            hpRect = Content.Load<Texture2D>("16x16");
            font = Content.Load<SpriteFont>("font\\hpfont");

            BossArea = new Rectangle(-214, 1221, 1180, 40);
            Rectangle = new Rectangle((int)Position.X, (int)Position.Y, 192, 128); // kollisionsrektangel sätts lika som topp och botten på texturen
        }

        /// <summary>
        /// The timers count Update calls, not elapsed time.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

            // Taken before PercentHp is clamped below, so the bar width is one pixel per percent,
            // e.g. 90% gives 90 pixels.
            width = (int)(PercentHp);    //förskjutnings bredden ska alltid vara samma som i procent

            // invulnerable timer
            if (Invulnerable)
            {
                invulTimer++;
                // 30 calls, which is half a second at 60 updates per second.
                if (invulTimer == 30)
                {
                    invulTimer = 0;
                    Invulnerable = false;
                }
            }

            // boss hp kontroller
            if (HitPoints <= 0)
                HitPoints = 0;
            // Death is decided on PercentHp, not on HitPoints.
            if (PercentHp <= 0)
            {
                PercentHp = 0;
                Bossfight = false;
                Alive = false;
            }
            // boss timer för att återuppstå
            if(!Alive)
            {
                spawnTimer++;
                // 30*60 = 1800 calls, which is 30 seconds at 60 updates per second.
                if(spawnTimer==30*60)
                {
                    spawnTimer = 0;
                    Revive();
                }
            }
                      

            // hp displayen
            rect = new Rectangle((int)Position.X, (int)Position.Y - 50, width, 10);     // bredden är hp i procent
            // Runs last, after the boss state for this frame is settled.
            base.Update(gameTime);

        }

        public void Draw(SpriteBatch spriteBatch)
        {

            // Hp text, sprite and bar are drawn only while the boss is alive. The 0.1 layer depth
            // matters only when the batch sorts by depth.
            if (Alive)
            {
                spriteBatch.DrawString(font, ((int)PercentHp).ToString() + "%", Position - new Vector2(0, 50), Color.White);

                spriteBatch.Draw(Texture, Position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.1f);
                spriteBatch.Draw(hpRect, rect, Color.Red);
            }
        }


        /// <summary>
        /// Must run after HitPoints is set and before the first hit. Otherwise HpOnePercent stays 0
        /// and the first hit sets PercentHp to 0. HitPoints is float, so this is float division:
        /// 100 / 1500 ≈ 0.0667.
        /// </summary>
        public void Initialize()
        {
            HpOnePercent = 100 / HitPoints;

            }

        
        /// <summary>
        /// While invulnerable the hit is ignored. The flag is set again, but invulTimer is not
        /// reset, so repeated hits do not lengthen the window.
        /// </summary>
        public void CalcylatePercentHp(int dmg)
        {
            if (!Invulnerable)
            {
                HitPoints -= dmg;
                // Example: 1350 hp left × 0.0667 = 90 percent.
                PercentHp = HpOnePercent * HitPoints;
            }
            Invulnerable = true;
        }

        public void Revive()
        {
            int mod = 1000;
            // Example: HitPoints 0 and TimesKilled 2 gives 2000.
            HitPoints += mod * TimesKilled;
            MaxHp = (int)HitPoints;
            // Integer division, e.g. 5 becomes 7.
            Damage = (Damage * 3) / 2;
            // Recomputes the percent step from the new max, e.g. 100 / 2000 = 0.05.
            Initialize();
            PercentHp = 100;
            Alive = true;
        }

    }
}
