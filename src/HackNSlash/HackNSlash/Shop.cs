/*
 * A shop screen where gold held in NewGold is spent on damage, resistance and potions by clicking
 * three plus buttons. LoadContent must run before Update, because it builds the button hit
 * rectangles that Update tests the cursor against. Update compares the current mouse state with
 * the one saved on the previous call, so holding the button buys only once per press. Purchases
 * add up in the New* fields, and NewGold is only ever lowered here, so the caller has to fill it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace HackNslash
{
    class Shop
    {
        private Texture2D backGround;
        public int NewDmg;
        public int NewGold;
        public int NewResist;
        public int NewPotions;
        public int DmgCost=5;
        public int ResistCost = 10;
        public int PotionCost = 40;

       
           
        private Texture2D plus;
        private Rectangle plusDmg;
        private Rectangle plusResist;
        private Rectangle plusPotions;
        /// <summary>
        /// Top-left of the damage button; potions sit 100 pixels below it and resistance 200 pixels
        /// below, in both the hit rectangles and Draw.
        /// </summary>
        private Vector2 plusPos=new Vector2(290,210);


        

        private Rectangle mouseRect;
        private MouseState ms,lastMs;
        private KeyboardState ks, lastKs;
        public Rectangle ShopArea=new Rectangle(171,850,378,100);
        public bool ShopIsOn=false;

        
        public Shop()
        {
            
        }

        public void LoadContent(ContentManager Content)
        {
            backGround=Content.Load<Texture2D>("menu\\back");
            plus=Content.Load<Texture2D>("menu\\plus");
            plusDmg = new Rectangle((int)plusPos.X, (int)plusPos.Y, 32, 32);
            plusResist = new Rectangle((int)plusPos.X, (int)plusPos.Y+200, 32, 32);
            plusPotions = new Rectangle((int)plusPos.X, (int)plusPos.Y+100, 32, 32);
        }

        public void Update(GameTime gameTime)
        {
            // The cursor is a 2 by 2 rectangle so it can be tested against the buttons with
            // Intersects.
            mouseRect = new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 2, 2);

            // The old state is saved before the new one is read; reversing these two steps would
            // make both states the same and no click would ever be detected.
            lastMs = ms;
            ms = Mouse.GetState();
            lastKs = ks;
            ks = Keyboard.GetState();



            if (mouseRect.Intersects(plusDmg))
            {
                if (ms.LeftButton == ButtonState.Pressed)
                {
                    // A purchase happens only on the frame the button goes from released to
                    // pressed.
                    if (lastMs.LeftButton == ButtonState.Released)
                    {
                        // The damage price rises by 6 after each purchase: with 20 gold and a cost
                        // of 5, one click gives +2 damage, leaves 15 gold and sets the cost to 11;
                        // a second click leaves 4 gold and sets the cost to 17.
                        if (NewGold >= DmgCost)
                        {
                            NewDmg += 2;
                            NewGold -= DmgCost;
                            DmgCost += 6;
                        }
                    }
                }
            }
            if (mouseRect.Intersects(plusResist))
            {
                if (ms.LeftButton == ButtonState.Pressed)
                {
                    if (lastMs.LeftButton == ButtonState.Released)
                    {
                        if (NewGold >= ResistCost)
                        {
                            NewGold -= ResistCost;
                            // The resistance price goes 10, 30, 50 and so on, rising by 20 each
                            // time.
                            ResistCost += 20;
                            NewResist++;
                        }
                    }
                }
            }
            if (mouseRect.Intersects(plusPotions))
            {
                if (ms.LeftButton == ButtonState.Pressed)
                {
                    if (lastMs.LeftButton == ButtonState.Released)
                    {
                        // Potions keep a fixed price of 40 gold.
                        if (NewGold >= PotionCost)
                        {
                            NewPotions++;
                            NewGold -= PotionCost;
                        }
                    }
                }
            }
        }

        public void Draw (SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(backGround, Vector2.Zero, Color.White);
            spriteBatch.Draw(plus, plusPos, Color.White);
            spriteBatch.Draw(plus, plusPos+new Vector2(0,200), Color.White);
            spriteBatch.Draw(plus, plusPos + new Vector2(0, 100), Color.White);
        }

      
    }
}
