/*
 * Keeps a 2D camera position and zoom and builds the world-to-screen matrix that puts Position at
 * the viewport centre. Move, Pos and the public Position field all change the same vector, so call
 * get_transformation after any change to refresh Transform.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HackNslash
{
    class Camera
    {
        protected float zoom; // Camera Zoom
        public Matrix Transform; // Matrix Transform

        public Vector2 Position;

        private int speed = 5;

        public Camera()
        {
            zoom = 0.5f;

            Position = new Vector2(150, 150);
        }

        // Sets and gets zoom
        public float Zoom
        {
            get { return zoom; }
            // Values below 0.02 are clamped to 0.02, which also blocks zero and negative zoom.
            set { zoom = value; if (zoom < 0.02f) zoom = 0.02f; } // Negative zoom will flip image
        }

        public void Move(Vector2 amount)
        {
            Position += amount;
        }

        public Vector2 Pos
        {
            get
            {
                return Position;
            }
            set
            {
                Position = value;
            }
        }

        public Matrix get_transformation(GraphicsDevice graphicsDevice)
        {
            // Translate by -Position, scale, then shift to the viewport centre; with Position
            // (150,150), zoom 0.5 and an 800x600 viewport, world point (150,150) lands on screen
            // at (400,300).
            Transform =
              Matrix.CreateTranslation(new Vector3(-Position.X, -Position.Y, 0)) *
                                         Matrix.CreateScale(new Vector3(Zoom, Zoom, 1)) *
                                         Matrix.CreateTranslation(new Vector3(graphicsDevice.Viewport.Width * 0.5f, graphicsDevice.Viewport.Height * 0.5f, 0));
            return Transform;
        }

        public void Update(GameTime gameTime)
        {
        }
    }

}
