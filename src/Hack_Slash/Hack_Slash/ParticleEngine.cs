/*
 * Spawns bursts of short-lived sprites at a point, moves them each frame and draws them.
 * ParticleEngine.Add creates a batch of Particle objects at EmitterLocation with random texture,
 * velocity, spin, size and lifetime. Update steps every particle and drops expired ones, and Draw
 * renders the rest through a SpriteBatch the caller has already begun. Color and AntalPartiklar
 * are read only inside Add, so changing them affects later bursts only.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HackNslash
{
    class Particle
    {
        public Texture2D Texture;
        public Vector2 Position;
        public Vector2 Velocity;
        public float Angle;
        public float AngularVelocity;   // hur snabbt partikeln snurrar
        public Color Color;
        public float Size;
        public int TTL;                 // hur många frames partikeln lever kvar

        public void Update()
        {
            // The engine removes a particle once TTL reaches 0, so a particle starting at 20 moves
            // 20 times.
            TTL--;
            Position += Velocity;
            Angle += AngularVelocity;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Integer division puts the pivot at the texture centre so rotation and scaling happen
            // around it; a 15-pixel width gives 7.
            Vector2 origin = new Vector2(Texture.Width / 2, Texture.Height / 2);
            spriteBatch.Draw(Texture, Position, null, Color, Angle, origin, Size, SpriteEffects.None, 0f);
        }
    }

    class ParticleEngine
    {
        private Random random = new Random();
        private List<Particle> particles = new List<Particle>();
        private List<Texture2D> textures;
        public Vector2 EmitterLocation;
        public Color Color = Color.White;
        public int AntalPartiklar = 10;

        public ParticleEngine(List<Texture2D> textures, Vector2 location)
        {
            EmitterLocation = location;
            this.textures = textures;
        }

        //skapar AntalPartiklar partiklar vid EmitterLocation, var och en med slumpad fart, rotation och livslängd
        public void Add()
        {
            for (int i = 0; i < AntalPartiklar; i++)
            {
                Particle particle = new Particle();
                // Needs at least one texture, since indexing an empty list throws.
                particle.Texture = textures[random.Next(textures.Count)];
                particle.Position = EmitterLocation;
                // Each component is uniform in [-4, 4) pixels per frame.
                particle.Velocity = new Vector2((float)(random.NextDouble() * 2 - 1) * 4, (float)(random.NextDouble() * 2 - 1) * 4);
                particle.AngularVelocity = (float)(random.NextDouble() * 2 - 1) * 0.1f;
                particle.Color = Color;
                // Scale factor lies in [0.5, 1.5).
                particle.Size = (float)random.NextDouble() + 0.5f;
                // Lifetime is 20 to 39 frames.
                particle.TTL = 20 + random.Next(20);
                particles.Add(particle);
            }
        }

        //flyttar partiklarna och tar bort dem vars livslängd är slut
        public void Update()
        {
            // Walking backwards lets RemoveAt shift only elements already visited.
            for (int i = particles.Count - 1; i >= 0; i--)
            {
                particles[i].Update();
                if (particles[i].TTL <= 0)
                    particles.RemoveAt(i);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].Draw(spriteBatch);
            }
        }
    }
}
