using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HackNslash
{
    /// <summary>
    /// The map texture and wall rectangles share the same world coordinates as the player, enemies
    /// and camera.
    /// </summary>
    class Map
    {
        public Texture2D Texture;
        Vector2 position = new Vector2(-1000, -1000);
        public List<Rectangle> WallRect = new List<Rectangle>();

        //simple initialize function where we just fill out the wallrect's with positions and sizes of rectangles, to fit the walls around the map
        public void Initialize()
        {
            #region Square Borders

            // These nine rectangles form the walls of the central square. The spaces between them
            // are the openings the player can pass through.
            WallRect.Add(new Rectangle(-300, -220, 80, 800));
            WallRect.Add(new Rectangle(-220, -220, 490, 80));
            WallRect.Add(new Rectangle(500, -220, 490, 80));
            WallRect.Add(new Rectangle(990, -220, 80, 800));
            WallRect.Add(new Rectangle(170, 620, 373, 230));
            WallRect.Add(new Rectangle(990, 1010, 80, 795));
            WallRect.Add(new Rectangle(500, 1220, 500, 50));
            WallRect.Add(new Rectangle(-260, 1220, 500, 50));
            WallRect.Add(new Rectangle(-300, 1000, 80, 796));


            #endregion

            // Four 8-unit-thick outer borders enclose the area from -1000 to about 1798 on both
            // axes. They stop the player from leaving the world.
            WallRect.Add(new Rectangle(-1008, -1000, 8, 2800));
            WallRect.Add(new Rectangle(1798, -1000, 8, 2800));
            WallRect.Add(new Rectangle(-1008, 1790, 2800, 8));
            WallRect.Add(new Rectangle(-1008, -1000, 2800, 8));

        }

        //function to draw it, what else :P
        public void Draw(SpriteBatch spriteBatch)
        {
            // The texture is drawn 4x scale at (-1000,-1000). A layerDepth of 1 puts it behind
            // everything in the back-to-front batch.
            spriteBatch.Draw(Texture, position, null, Color.White, 0, Vector2.Zero, 4, SpriteEffects.None, 1);
        }
    }
}
