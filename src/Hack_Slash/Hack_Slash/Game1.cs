using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace HackNslash
{
    /// <summary>
    /// Gameplay runs while menu.Game is true. Otherwise the menu runs if MenuIsOn is set, and the
    /// shop runs if ShopIsOn is set. Update and Draw both branch on these same flags, so they must
    /// be changed together.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Random ran = new Random();
        int spawn;
        Texture2D tex, mouse;
        Vector2 mousePos;
        Texture2D tak;
        SpriteFont font, smallFont;
        Player player;
        Camera camera;
        Enemy enemy;
        Gold gold;
        Map map;
        Shop shop;
        Menu menu;
        Boss boss;
        Meteor meteor;
        ParticleEngine particleEngine;
        int meteorTimer = 0;
        Song backSong;
        bool songPlaying = true;
        SoundEffect monsterHit;

        /// <summary>
        /// fading is the alpha of the black death overlay. It rises by 2 while fadingIn is true and
        /// falls by 2 once it has passed 250.
        /// </summary>
        int timer = 0, fading = 0;
        Color fade = new Color(0, 0, 0, 0);
        bool fadingIn = true;
        Rectangle fadeRect;
        /// <summary>
        /// 1 = left, 2 = up, 3 = right, 4 = down. It is set from the last direction checked in
        /// Update, so Down wins over the others.
        /// </summary>
        public static int Playerdirection;
        /// <summary>
        /// These values double on every boss kill. goldDrop2 is the exclusive upper bound of
        /// Random.Next, so the first drops are 3 to 12 gold.
        /// </summary>
        int enemyDmg = 10, goldDrop1 = 3, goldDrop2 = 13;
        float enemyHp = 60;

        KeyboardState keyState, lastState;
        List<Enemy> enemyList = new List<Enemy>();
        List<Gold> goldList = new List<Gold>();
        List<Meteor> meteorList = new List<Meteor>();

        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {

            shop = new Shop();
            menu = new Menu();
            map = new Map();
            boss = new Boss();
            // The gold and enemy fields are reassigned by SpawnGold and SpawnEnemy. These first
            // instances exist so LoadContent can load them before anything spawns.
            gold = new Gold(Vector2.Zero, 10);
            enemy = new Enemy(new Vector2(10, 10), 0, 1);
            player = new Player();
            camera = new Camera();

            // base.Initialize calls LoadContent, so every object it uses must be created above
            // this line.
            base.Initialize();
            IsMouseVisible = true;
        }

        public void ExitGame() { Exit(); }

        protected override void LoadContent()
        {
            enemy.LoadContent(Content);
            player.LoadContent(Content);
            menu.LoadContent(Content);
            player.Initialize();
            gold.LoadContent(Content);
            map.Initialize();
            shop.LoadContent(Content);
            boss.LoadContent(Content);
            boss.Initialize();
            spriteBatch = new SpriteBatch(GraphicsDevice);
            //Load textures
            
            List<Texture2D> explosionTex = new List<Texture2D>();
            explosionTex.Add(Content.Load<Texture2D>("circle"));
            particleEngine = new ParticleEngine(explosionTex, new Vector2(400, 240));
            tex = Content.Load<Texture2D>("16x16");
            mouse = Content.Load<Texture2D>("menu\\cursor");
            tak = Content.Load<Texture2D>("tak");
            //Load Font
            font = Content.Load<SpriteFont>(@"font\font");
            smallFont = Content.Load<SpriteFont>(@"font\hpfont");
            //load Map
            map.Texture = Content.Load<Texture2D>("Map");
            //gives newDmg the same value as player.Damage for the shop menu
            shop.NewDmg = player.Damage;
            //spawn nrOfMonsters
            spawn = ran.Next(2, 10);
            // This enemy has 0 damage and 1 hp and sits outside the outer walls at -1008. It still
            // counts toward the spawn*3 total.
            SpawnEnemy(new Vector2(-5000, -5000), 0, 1);
            //Load song and sound effects
            monsterHit = Content.Load<SoundEffect>(@"ljud\monster");
            // MasterVolume applies to every SoundEffect. The song volume is set separately through
            // MediaPlayer.
            SoundEffect.MasterVolume = 0.5f;
            backSong = Content.Load<Song>(@"ljud\back");
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 0.1f;
            MediaPlayer.Play(backSong);

            
            //for every monster to spawn, spawn an enemy at a random location, dmg, hp
            for (int i = 0; i < spawn; i++)
            {
                // Three spawn bands: right strip x 1137..1699, left strip x -1000..-251, top band
                // y -990..-501.
                SpawnEnemy(new Vector2(ran.Next(1137, 1700), ran.Next(-990, 1520)), 10, 60);
                SpawnEnemy(new Vector2(ran.Next(-1000, -250), ran.Next(-1000, 1520)), 10, 60);
                SpawnEnemy(new Vector2(ran.Next(-250, 1137), ran.Next(-990, -500)), 10, 60);

            }
        }

        /// <summary>
        /// The mark is copied at spawn time, so a meteor falls toward where the player was, not
        /// where the player moves to.
        /// </summary>
        public void SpawnMeteor(Vector2 pos, Vector2 mark)
        {
            //creates a meteor, loads it's content and adds it to the meteorList
            meteor = new Meteor(pos, mark);
            meteor.LoadContent(Content);
            meteorList.Add(meteor);
        }

        /// <summary>
        /// Afterwards the enemy field refers to the most recently spawned enemy.
        /// </summary>
        public void SpawnEnemy(Vector2 pos, int dmg, float hp)
        {
            //creates an enemy, loads it's content, adds it to the enemyList and initializes it
            enemy = new Enemy(pos, dmg, hp);
            enemy.LoadContent(Content);
            enemyList.Add(enemy);
            enemy.Initialize();
        }

        public void SpawnGold(Vector2 pos, int amount)
        {
            //creates a gold with a certain amount, loads it's content and adds it to the goldlist
            gold = new Gold(pos, amount);
            gold.LoadContent(Content);
            goldList.Add(gold);
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            // Keeping last frame's state lets key checks fire once per press, on the frame the key
            // is released.
            lastState = keyState;
            keyState = Keyboard.GetState();
            // This 2000x2000 square around the camera is what the death fade covers, so the
            // overlay follows the view.
            fadeRect = new Rectangle((int)camera.Position.X - 1000, (int)camera.Position.Y - 1000, 2000, 2000);

            //mouse rect
            MouseState mou = Mouse.GetState();
            Rectangle mouseRectangle = new Rectangle(mou.X, mou.Y, 32, 32);
            mousePos.X = mou.X;
            mousePos.Y = mou.Y;
            
            //Checks if game is currently active
            if (menu.Game)
            {
                //If you press Esc during the gametime, goto menu
                if (keyState.IsKeyUp(Keys.Escape) && lastState.IsKeyDown(Keys.Escape))
                {
                    menu.MenuIsOn = true;
                    menu.Game = false;
                    IsMouseVisible = true;
                }

                IsMouseVisible = false;

                //if the amount of monsters are lower than the amount spawned, spawn 1 of each
                if (enemyList.Count < spawn*3)
                {
                    SpawnEnemy(new Vector2(ran.Next(-1000, -360), ran.Next(-1000, 1670)), enemyDmg, enemyHp);
                    SpawnEnemy(new Vector2(ran.Next(1137, 1700), ran.Next(-990, 1670)), enemyDmg, enemyHp);
                    SpawnEnemy(new Vector2(ran.Next(-300, 1137), ran.Next(-990, -300)), enemyDmg, enemyHp);
                }
                //check if any enemy has no hp left, spawns gold on their position and then kills the enemy
                for (int i = 0; i < enemyList.Count; i++)
                {
                    if (enemyList[i].HitPoints <= 0)
                    {
                        // Drops land (32,32) from the enemy's top-left. At start the amount is
                        // 3..12; after one boss kill it is 6..25.
                        SpawnGold(enemyList[i].Position + new Vector2(32, 32), ran.Next(goldDrop1, goldDrop2));
                        enemyList.RemoveAt(i);
                    }
                }

                //check if monster collides with player, spawning particles and taking off player hp
                for (int i = 0; i < enemyList.Count; i++)
                {

                    if (enemyList[i].Rectangle.Intersects(player.Rectangle))
                    {
                        if (player.Invulnerable == false)
                        {
                            if (player.Dead == false)
                            {
                                particleEngine.EmitterLocation = new Vector2(player.Position.X + 32, player.Position.Y + 32);
                                particleEngine.Color = Color.Red;
                                particleEngine.AntalPartiklar = 25;
                                particleEngine.Add();
                            }
                        }
                        // Clamped so that resistance above the enemy damage gives zero damage
                        // instead of healing.
                        int calcDmg = enemy.Damage - player.DamageResist;
                        if (calcDmg < 0) { calcDmg = 0; }
                        player.CalcylatePercentHp(calcDmg);
                    }
                    

                }

                //changes the player direction based on which button is pressed
                if (player.Left)
                    Playerdirection = 1;
                if (player.Up)
                    Playerdirection = 2;
                if (player.Right)
                    Playerdirection = 3;
                if (player.Down)
                    Playerdirection = 4;

                // Adjusts the camera and limits it's movement outside of set values
                camera.Pos = player.Position;
                if (camera.Position.Y <= -500)
                {
                    camera.Position.Y = -500;
                }
                if (camera.Position.X <= -200)
                    camera.Position.X = -200;
                if (camera.Position.X >= 1000)
                    camera.Position.X = 1000;
                if (camera.Position.Y >= 1300)
                    camera.Position.Y = 1300;

                //checks if the monster is hit by the players hit box
                for (int i = 0; i < enemyList.Count; i++)
                {
                    if (enemyList[i].Rectangle.Intersects(player.HitBox))
                    {
                        // Damage is applied on every frame that Slash is true and the hitbox
                        // overlaps, not once per swing.
                        if (player.Slash == true)
                        {
                            //given the players damage, calculates the percent amount of hp lost from the health
                            //knocks back the monster, spawns particles and plays a sound
                            enemyList[i].CalcylatePercentHp(player.Damage);
                            enemyList[i].Knockback();
                            particleEngine.EmitterLocation = new Vector2(enemyList[i].Position.X + 25, enemyList[i].Position.Y + 32);
                            particleEngine.Color = Color.GreenYellow;
                            particleEngine.AntalPartiklar = 5;
                            particleEngine.Add();
                            monsterHit.Play();
                        }
                    }
                }

                //checks if the player runs into any gold and picks it up
                for (int i = 0; i < goldList.Count; i++)
                {
                    if (player.Rectangle.Intersects(goldList[i].Rectangle))
                    {
                        player.Gold += goldList[i].Amount;
                        goldList.RemoveAt(i);
                    }
                }

                for (int i = 0; i < enemyList.Count; i++)
                {
                    //calculates the direction that the enemy needs to move to
                    enemyList[i].Direction.X = player.Position.X - enemyList[i].Position.X;
                    enemyList[i].Direction.Y = player.Position.Y - enemyList[i].Position.Y;
                    //checks the distance between the enemy and player and if it is short enough, make the enemy actually move
                    if (Vector2.Distance(enemyList[i].Position, player.Position) <= 400)
                    {
                        enemyList[i].Move();
                    }
                }


                for (int i = 0; i < goldList.Count; i++)
                {
                    //calculates the direction that the gold needs to move to
                    goldList[i].Direction.X = player.Position.X - goldList[i].Position.X;
                    goldList[i].Direction.Y = player.Position.Y - goldList[i].Position.Y;
                    //checks the distance between the gold and player and if it is short enough, make the gold actually move
                    if (Vector2.Distance(goldList[i].Position, player.Position) <= 140)
                    {
                        goldList[i].Move();
                    }
                }
                //checks if player is in the boss fight
                if (boss.Bossfight)
                {
                    // Counts Update calls. At XNA's default fixed step of 60 per second, 60 calls
                    // is one second.
                    meteorTimer++;
                    if (meteorTimer == 60)
                    {
                        //every second, spawn a meteor on a random x positioned above the screen, mark it to the players position
                        meteorTimer = 0;
                        // Meteors start at y 400 and aim at the player's position plus (32,32).
                        SpawnMeteor(new Vector2(ran.Next(-500, 1700), 400), player.Position + new Vector2(32, 32));
                    }
                    //for every meteor, move it
                    for (int i = 0; i < meteorList.Count; i++)
                    {
                        meteorList[i].Direction.X = meteorList[i].Mark.X - meteorList[i].Position.X;
                        // The extra 32 aims the meteor 32 units below its mark.
                        meteorList[i].Direction.Y = meteorList[i].Mark.Y - meteorList[i].Position.Y + 32;
                        meteorList[i].Move();
                        //if the y position of the meteor reaches below the target, make the meteor explode and kill the meteor, if it is inside the players rectangle, the player will take 40-resist damage
                        if (meteorList[i].Mark.Y <= meteorList[i].Position.Y)
                        {
                            meteorList[i].Explode();
                            particleEngine.EmitterLocation = new Vector2(meteorList[i].Position.X + 32, meteorList[i].Position.Y + 32);
                            particleEngine.Color = Color.SaddleBrown;
                            particleEngine.Add();
                            if (player.Rectangle.Intersects(meteorList[i].Rectangle))
                            {
                                particleEngine.EmitterLocation = new Vector2(player.Position.X + 32, player.Position.Y + 32);
                                particleEngine.Color = Color.Red;
                                particleEngine.AntalPartiklar = 25;
                                particleEngine.Add();
                                // A meteor deals a fixed 40 minus resistance.
                                player.CalcylatePercentHp(40 - player.DamageResist);
                            }
                            meteorList.RemoveAt(i);
                        }
                        //if the player dies, end the boss fight and restore the boss hp
                        if (player.Dead == true)
                        {
                            boss.Bossfight = false;
                            boss.HitPoints = boss.MaxHp;
                            boss.PercentHp = 100;
                        }

                    }
                }
                else
                {
                    //if the player is outside the boss fight, kill all the meteors
                    meteorList.Clear();
                }

                //checks if the boss hp if demaged
                if (player.HitBox.Intersects(boss.Rectangle))
                {
                    if (player.Slash == true)
                    {
                        boss.CalcylatePercentHp(player.Damage);
                    }
                }
                //if boss is alive and his hit points == 0, kill all monsters and start again at 2x dmg, 2x hp and 2x gold drops
                if (boss.Alive == true)
                    if (boss.HitPoints <= 0)
                    {
                        enemyList.Clear();
                        goldDrop1 *= 2;
                        goldDrop2 *= 2;
                        enemyDmg *= 2;
                        enemyHp *= 2;
                        for (int i = 0; i < spawn; i++)
                        {
                            SpawnEnemy(new Vector2(ran.Next(1137, 1700), ran.Next(-990, 1520)), enemyDmg, enemyHp);
                            SpawnEnemy(new Vector2(ran.Next(-1000, -250), ran.Next(-1000, 1520)), enemyDmg, enemyHp);
                            SpawnEnemy(new Vector2(ran.Next(-250, 1137), ran.Next(-990, -500)), enemyDmg, enemyHp);

                        }
                        // TimesKilled is incremented before the drop, so the first kill gives 500
                        // gold and the second 1000.
                        boss.TimesKilled++;
                        //spawns 500 * the times you have killed the boss in gold
                        SpawnGold(boss.Position + new Vector2(30, 30), 500 * boss.TimesKilled);
                    }

                //updates the enemyList
                for (int i = 0; i < enemyList.Count; i++)
                {
                    enemyList[i].Update(gameTime);
                }

                particleEngine.Update();

                //updates the goldList
                for (int i = 0; i < goldList.Count; i++)
                {
                    goldList[i].Update();
                }

                boss.Update(gameTime);
                player.Update(gameTime);
                camera.Update(gameTime);

                //To avoid the player going through walls,
                //we calculate the position the player will be, before the player actually moves to it, 
                //if the player is going to collide with the wall, stop the movement, otherwise let it go through
                //as you can see, the map has a border made from 4 rectangles, that limits the player even outside of the map
                for (int i = 0; i < map.WallRect.Count; i++)
                {
                    if (player.MoveLeft)
                    {
                        Rectangle leftOfPlayer = new Rectangle((int)player.Position.X - (int)player.Speed, (int)player.Position.Y, (int)player.Speed, 64);
                        if (leftOfPlayer.Intersects(map.WallRect[i]))
                        {
                            player.MoveLeft = false;
                        }
                        else
                        {
                            player.MoveLeft = true;
                        }
                    }
                    if (player.MoveRight)
                    {
                        Rectangle rightOfPlayer = new Rectangle((int)player.Position.X + 64, (int)player.Position.Y, (int)player.Speed, 64);
                        if (rightOfPlayer.Intersects(map.WallRect[i]))
                        {
                            player.MoveRight = false;
                        }
                        else
                        {
                            player.MoveRight = true;
                        }
                    }
                    if (player.MoveUp)
                    {
                        Rectangle above = new Rectangle((int)player.Position.X, (int)player.Position.Y - (int)player.Speed, 64, (int)player.Speed);
                        if (above.Intersects(map.WallRect[i]))
                        {
                            player.MoveUp = false;
                        }
                        else
                        {
                            player.MoveUp = true;
                        }
                    }
                    if (player.MoveDown)
                    {
                        Rectangle under = new Rectangle((int)player.Position.X, (int)player.Position.Y + 64 + (int)player.Speed, 64, (int)player.Speed);
                        if (under.Intersects(map.WallRect[i]))
                        {
                            player.MoveDown = false;
                        }
                        else
                            player.MoveDown = true;
                    }


                }

                // Move runs after the wall checks, so a blocked direction is not applied this
                // frame.
                player.Move();
            }
            else
            {
                //if the menuison is true, update the menu object
                if (menu.MenuIsOn == true)
                {
                    menu.Update(gameTime);
                    if (menu.Exit)
                        ExitGame();
                }
                else
                {
                    //if the shopison is true, update the shop and copy its values to the player
                    if (shop.ShopIsOn == true)
                    {
                        shop.Update(gameTime);

                        // While the shop is open, its values are the source of truth and overwrite
                        // the player's every frame.
                        player.Damage = shop.NewDmg;
                        player.Gold = shop.NewGold;
                        player.Potions = shop.NewPotions;
                        player.DamageResist = shop.NewResist;

                        //if x is pressed, get out of shop
                        if (keyState.IsKeyUp(Keys.X) && lastState.IsKeyDown(Keys.X))
                        {
                            menu.Game = true;
                            shop.ShopIsOn = false;
                        }
                    }
                }

            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.White);

            //checks if game is on
            if (menu.Game)
            {
                // With BackToFront, a higher layerDepth is drawn further back. The map uses 1, so
                // it ends up behind the other sprites. The camera matrix turns world coordinates
                // into screen coordinates.
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, camera.get_transformation(GraphicsDevice));
                //if the player is currently inside the boss area, ask him if he wants to start by pressing enter
                if (player.Rectangle.Intersects(boss.BossArea))
                {
                    if (boss.Alive)
                    {
                        if (boss.Bossfight == false)
                        {
                            spriteBatch.DrawString(font, "Start bossfight(Press enter)?", camera.Position - new Vector2(50, 100), Color.Black);
                            // With no fight running, the player is pushed up by Speed each drawn
                            // frame while inside the boss area. Once the fight starts, the push is
                            // downward, which keeps the player inside.
                            player.Position.Y -= player.Speed;
                        }
                        if (keyState.IsKeyUp(Keys.Enter) && lastState.IsKeyDown(Keys.Enter))
                        {
                            boss.Bossfight = true;
                        }
                        if (boss.Bossfight == true)
                        {
                            //if the player is inside the boss area while the boss is on, the player will not be able to cross the area and leave the boss area until the boss area is over or player is dead
                            if (player.Rectangle.Intersects(boss.BossArea))
                            {
                                player.Position.Y += player.Speed;
                            }
                        }

                    }
                }


                


                //drawing the meteors
                for (int i = 0; i < meteorList.Count; i++)
                {

                    meteorList[i].Draw(spriteBatch);
                }

                //if player is inside the shop area, ask the player if he want's to use the shop by pressing C, if yes , shopison is true

                if (player.Rectangle.Intersects(shop.ShopArea))
                {
                    spriteBatch.DrawString(font, "Press C to use the shop!", camera.Position - new Vector2(0, 50), Color.Blue);
                    // Releasing C opens the shop. Gold, potions and resistance are copied into it;
                    // damage comes from shop.NewDmg.
                    if (keyState.IsKeyUp(Keys.C) && lastState.IsKeyDown(Keys.C))
                    {
                        shop.ShopIsOn = true;
                        shop.NewGold = player.Gold;
                        shop.NewPotions = player.Potions;
                        shop.NewResist = player.DamageResist;
                        menu.Game = false;
                        
                    }
                }

                //if the players hp is equal to or below 0 or negative number, set dead to true
                if (player.HitPoints <= 0)
                {
                    player.Dead = true;
                }

                //if the player is dead, disable movement and count. When count hits the shortest needed time, set fadingIn to false which stops the increments and starts the decrements of the fading.
                //set the players position back to spawn and when the fading has gone down to 0 again, enable movement again, set fadingIn to true, dead to false etc.
                if (player.Dead == true)
                {
                    player.Movement = false;
                    // Death sequence: fading climbs by 2 per drawn frame. Once it passes 250
                    // (about 126 frames), the player is moved to (150,150) and fading falls by 2
                    // back to 0. The player then respawns at full hp.
                    if (fading > 250)
                    {
                        fadingIn = false;
                        player.Position = new Vector2(150, 150);
                    }
                    if (fadingIn) { fading += 2; }
                    if (fadingIn == false)
                    {
                        fading -= 2;
                        if (fading <= 0)
                        {
                            player.HitPoints = player.MaxHp;
                            // Zero damage is passed so the hp percentage is recalculated from the
                            // restored hit points.
                            player.CalcylatePercentHp(0);
                            player.Movement = true;
                            player.Invulnerable = false;
                            player.Dead = false;
                            fadingIn = true;
                        }

                    }

                    //fading is a drawn texture, not a real "fade" thing built in the update or draw functions.
                    fade = new Color(0, 0, 0, fading);
                }



                // The 16x16 texture is stretched over fadeRect and tinted with fade to darken the
                // view.
                spriteBatch.Draw(tex, fadeRect, fade);
                player.Draw(spriteBatch, camera.Position);


                //draw the enemies
                for (int i = 0; i < enemyList.Count; i++)
                {
                    enemyList[i].Draw(spriteBatch);
                    //only draw the hp of the enemies close to the player
                    if (Vector2.Distance(enemyList[i].Position, player.Position) <= 400)
                    {
                        enemyList[i].DrawHp(spriteBatch);
                    }
                }

                //draw the gold
                for (int i = 0; i < goldList.Count; i++)
                {
                    
                    goldList[i].Draw(spriteBatch);
                }

                //update the meteors
                for (int i = 0; i < meteorList.Count; i++)
                {
                    // Meteor Update runs here, once per drawn frame.
                    meteorList[i].Update(gameTime);
                }

                boss.Draw(spriteBatch);
                map.Draw(spriteBatch);
                //sets the effects of the tak texture, just a random texture i thought would go nice on the edge of the wall.
                spriteBatch.Draw(tak, new Vector2(126, 400), null, Color.White, 0, Vector2.Zero, 4, SpriteEffects.None, 0.2f);
                particleEngine.Draw(spriteBatch);
                spriteBatch.End();
                
                
            }
            else
            {
                //decides what to draw when the menu is active
                if (menu.MenuIsOn == true)
                {
                    spriteBatch.Begin();
                    menu.Draw(spriteBatch);
                    spriteBatch.End();
                    // The cursor is shown while the menu is drawn.
                    IsMouseVisible = true;
                }
                else
                {
                    //if menu isnt active, but shop is active, draw the shop menu and fonts of damage and gold etc
                    if (shop.ShopIsOn == true)
                    {
                        // The cursor is shown while the shop is drawn.
                        IsMouseVisible = true;
                        spriteBatch.Begin();
                        shop.Draw(spriteBatch);
                        spriteBatch.DrawString(smallFont, "Costs " + shop.DmgCost.ToString() + " gold", new Vector2(360, 240), Color.Gold);
                        spriteBatch.DrawString(font, player.Damage.ToString() + " Damage", new Vector2(360, 190), Color.White);
                        spriteBatch.DrawString(font, player.DamageResist.ToString() + " Resistance", new Vector2(360, 390), Color.White);
                        spriteBatch.DrawString(smallFont, "Costs " + shop.ResistCost.ToString() + " gold", new Vector2(360, 440), Color.Gold);
                        spriteBatch.DrawString(font, player.Potions.ToString() + " Potions", new Vector2(369, 300), Color.Red);
                        spriteBatch.DrawString(smallFont, "Costs " + shop.PotionCost.ToString() + " gold", new Vector2(369, 350), Color.Gold);
                        spriteBatch.DrawString(font, player.Gold.ToString() + " Gold", new Vector2(360, 80), Color.Gold);
                        spriteBatch.DrawString(font, "Press X to exit", new Vector2(200, 0), Color.Black);
                        spriteBatch.End();
                    }
                }
            }
            Window.Title = "Pwn dat skeletton! - By Sam Norlind";
            base.Draw(gameTime);
        }
    }
}
