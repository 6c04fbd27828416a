/*
 * Draws the title menu and turns mouse clicks on its Start, Credits and Exit buttons into flags
 * that the caller reads: Game and MenuIsOn for starting, Exit for quitting, Select for hovering.
 * Update only checks Enter; Draw does the mouse handling as well as the drawing, so clicks count
 * only on frames where Draw runs. A click counts once, when the left button is down now but was up
 * on the previous Draw. Hovered buttons use alternate textures at depth 0.4 over the normal 0.5
 * and the 1.0 background, which matters only when the sprite batch sorts by depth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace HackNslash
{
    class Menu
    {
     
        private Texture2D backGround;
        private Texture2D start;
        private Rectangle startRect;

        private Rectangle creditsRect;

        private Texture2D credits;
        private Texture2D credits2;

        private Texture2D exit;
        private Rectangle exitRect;

        private Texture2D start2;
        private Texture2D exit2;

        public bool Select;

        public bool Game;

        public bool Exit;

        private bool showCredits;
        private SpriteFont font;

        private MouseState ms;
        private MouseState lastMs;
        
        private Vector2 startPos = new Vector2(200, 100);
        private Vector2 creditsPos = new Vector2(400, 200);
        private Vector2 exitPos = new Vector2(300, 360);

        public bool MenuIsOn = true;

        public Menu()
        {

        }

        public void LoadContent(ContentManager Content)
        {
            start = Content.Load<Texture2D>(@"menu\start");
            start2 = Content.Load<Texture2D>(@"menu\start2");

            backGround = Content.Load<Texture2D>(@"menu\back");
            credits = Content.Load<Texture2D>(@"menu\credits");
            credits2 = Content.Load<Texture2D>(@"menu\credits2");

            exit = Content.Load<Texture2D>(@"menu\exit");
            exit2 = Content.Load<Texture2D>(@"menu\exit2");
            font = Content.Load<SpriteFont>(@"font\font");


        }
        public void Update(GameTime gameTime)
        {
            // Enter is checked while held, not on its press edge, so holding it starts the game at
            // once.
            if (Keyboard.GetState().IsKeyDown(Keys.Enter))
            {
                Game = true;
                MenuIsOn = false;
            
            }
            
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // The previous state must be saved before polling, so that a held button is not read
            // as a fresh click.
            lastMs = ms;

            ms = Mouse.GetState();//hämtar muspos
            // A 1x1 rectangle stands in for the cursor point in the Intersects tests below.
            Rectangle msPos = new Rectangle(ms.X, ms.Y, 1, 1);

            // Hit areas are rebuilt from the fixed positions with fixed sizes, apart from the
            // textures, which are drawn at scale 1.5.
            creditsRect = new Rectangle((int)creditsPos.X, (int)creditsPos.Y, 300, 70);
            exitRect = new Rectangle((int)exitPos.X, (int)exitPos.Y, 165, 70);
            startRect = new Rectangle((int)startPos.X, (int)startPos.Y, 300, 60);
            
            spriteBatch.Draw(backGround, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);

            if(msPos.Intersects(startRect))
            {
                // The hovered Start image is drawn 50 px higher; the normal Credits and Exit
                // images are drawn 20 px lower than their hovered images.
                spriteBatch.Draw(start2, startPos - new Vector2(0, 50), null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.4f);
                if(ms.LeftButton == ButtonState.Pressed)
                {
                    if(lastMs.LeftButton == ButtonState.Released)
                    {
                        MenuIsOn = false;
                        Game = true;
                    }
                }
            }
            else
                spriteBatch.Draw(start, startPos - new Vector2(0, 0), null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.5f);

            if(msPos.Intersects(creditsRect))
            {
                spriteBatch.Draw(credits2, creditsPos, null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.4f);
                if (ms.LeftButton == ButtonState.Pressed)
                {
                    if (lastMs.LeftButton == ButtonState.Released)
                    {
                        // The toggle flips once per click, so a second click hides the credits
                        // text again.
                        showCredits = !showCredits;
                    }
                }
            }
            else
                spriteBatch.Draw(credits, creditsPos + new Vector2(0, 20), null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.5f);

            if (msPos.Intersects(exitRect))
            {
                spriteBatch.Draw(exit2, exitPos, null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.4f);
                if (ms.LeftButton == ButtonState.Pressed)
                {
                    if (lastMs.LeftButton == ButtonState.Released)
                    {
                        Exit = true;
                    }
                }
            }
            else
                spriteBatch.Draw(exit, exitPos + new Vector2(0, 20), null, Color.White, 0f, Vector2.Zero, 1.5f, SpriteEffects.None, 0.5f);

            if (showCredits)
                spriteBatch.DrawString(font, "Pwn dat skeletton! - By Sam Norlind", new Vector2(150, 300), Color.White);

            // Select is true while the cursor is over any of the three hit areas.
            if (msPos.Intersects(exitRect) || msPos.Intersects(creditsRect) || msPos.Intersects(startRect))
            {
                Select = true;
            }
            else
                Select = false;


        }

    }
}
