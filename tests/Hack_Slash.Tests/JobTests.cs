/*
 * Drives the unit classes directly and checks movement, damage with invulnerability frames,
 * potions, knockback, boss death and revival, meteor impact and particle lifetimes against exact
 * numbers. The fixture gives the whole class one started game, and that game's content manager
 * supplies the assets that Player and ParticleEngine load. Frames are simulated by calling Update
 * repeatedly, so every timer checked here is counted in update calls. Knockback reads the static
 * Game1.Playerdirection, so that test sets it right before each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using HackNslash;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Hack_Slash.Tests
{
    // A started game, whose Content gives the tests the textures and sounds the classes load.
    public class StartedGame : IDisposable
    {
        internal readonly Game1 Game = new Game1();

        /// <summary>
        /// RunOneFrame makes the framework run Initialize and LoadContent once, so Content is ready
        /// before any test asks it for assets.
        /// </summary>
        public StartedGame() { Game.RunOneFrame(); }

        public void Dispose() { Game.Dispose(); }
    }

    public class JobTests : IClassFixture<StartedGame>
    {
        private readonly Game1 game;

        public JobTests(StartedGame started) { game = started.Game; }

        /// <summary>
        /// Returns a player with assets loaded and stats initialized; the hit tests expect it at 64
        /// HP, since 48 is 75 percent.
        /// </summary>
        private Player LoadedPlayer()
        {
            var player = new Player();
            player.LoadContent(game.Content);
            player.Initialize();
            return player;
        }

        /// <summary>
        /// Each call gets a zero GameTime, so the timers checked here advance once per call rather
        /// than by elapsed time.
        /// </summary>
        private static void Update(Unit unit, int frames)
        {
            for (int i = 0; i < frames; i++)
                unit.Update(new GameTime());
        }

        [Fact]
        public void PlayerWalksBySpeedOnlyWhileMovementIsOn()
        {
            var player = new Player();
            player.MoveLeft = true;
            player.MoveUp = true;
            player.Move();
            // One diagonal step moves 4 on each axis: 150 to 146 here, then two steps to 154.
            Assert.Equal(new Vector2(146, 146), player.Position);

            player.MoveLeft = player.MoveUp = false;
            player.MoveRight = player.MoveDown = true;
            player.Move();
            player.Move();
            Assert.Equal(new Vector2(154, 154), player.Position);

            // With Movement off, Move leaves the position unchanged even though the direction
            // flags stay set.
            player.Movement = false;
            player.Move();
            Assert.Equal(new Vector2(154, 154), player.Position);
        }

        [Fact]
        public void HurtPlayerIsInvulnerableFor60Frames()
        {
            var player = LoadedPlayer();
            // 16 damage takes 64 HP to 48, which is 75 percent.
            player.CalcylatePercentHp(16);
            Assert.Equal(48, player.HitPoints);
            Assert.Equal(75, player.PercentHp, 3);

            // This hit lands during invulnerability and is ignored, and 59 updates are still not
            // enough to end it.
            player.CalcylatePercentHp(16);
            Update(player, 59);
            player.CalcylatePercentHp(16);
            Assert.Equal(48, player.HitPoints);

            // The 60th update clears invulnerability, so the next 16 takes 48 to 32, or 50
            // percent.
            Update(player, 1);
            player.CalcylatePercentHp(16);
            Assert.Equal(32, player.HitPoints);
            Assert.Equal(50, player.PercentHp, 3);
        }

        [Fact]
        public void PotionHeals30UpTo64AndIsKeptAtFullHp()
        {
            var player = LoadedPlayer();
            player.CalcylatePercentHp(20);
            // A fresh player has no potion to spend, so HP stays at 44.
            player.UsePotion();
            Assert.Equal(44, player.HitPoints);

            player.Potions = 2;
            player.UsePotion();
            // 44 plus 30 gives 74, so a potion may exceed 64 until the next Update clamps it.
            Assert.Equal(74, player.HitPoints);
            Assert.Equal(1, player.Potions);

            Update(player, 1);
            Assert.Equal(64, player.HitPoints);
            // At full HP the potion is not used up.
            player.UsePotion();
            Assert.Equal(1, player.Potions);
        }

        [Fact]
        public void SlashedEnemyLosesHpInPercentAndIsInvulnerableFor30Frames()
        {
            // Built with 60 HP, so 3 damage gives 57, or 95 percent.
            var enemy = new Enemy(Vector2.Zero, 10, 60);
            enemy.Initialize();
            enemy.CalcylatePercentHp(3);
            Assert.Equal(57, enemy.HitPoints);
            Assert.Equal(95, enemy.PercentHp, 3);

            // Enemy invulnerability lasts 30 updates, half the player's.
            Update(enemy, 29);
            enemy.CalcylatePercentHp(3);
            Assert.Equal(57, enemy.HitPoints);

            Update(enemy, 1);
            enemy.CalcylatePercentHp(3);
            Assert.Equal(54, enemy.HitPoints);
            Assert.Equal(90, enemy.PercentHp, 3);
        }

        [Theory]
        [InlineData(1, -10, 0)]
        [InlineData(2, 0, -10)]
        [InlineData(3, 10, 0)]
        [InlineData(4, 0, 10)]
        public void KnockbackPushesTheEnemyTheWayThePlayerFaces(int direction, float x, float y)
        {
            var enemy = new Enemy(new Vector2(100, 100), 10, 60);
            // The direction picks the push: 1 left, 2 up, 3 right, 4 down, each by 10.
            Game1.Playerdirection = direction;
            enemy.Knockback();
            Assert.Equal(new Vector2(100 + x, 100 + y), enemy.Position);
        }

        [Fact]
        public void EnemiesAndGoldStepTowardTheirDirection()
        {
            var enemy = new Enemy(Vector2.Zero, 10, 60);
            // Direction is normalized before stepping: (30,40) has length 50, giving (0.6,0.8) at
            // step 1; the gold's (0,-50) becomes 10 up.
            enemy.Direction = new Vector2(30, 40);
            enemy.Move();
            Assert.Equal(0.6f, enemy.Position.X, 4);
            Assert.Equal(0.8f, enemy.Position.Y, 4);

            var gold = new Gold(Vector2.Zero, 5);
            gold.Direction = new Vector2(0, -50);
            gold.Move();
            Assert.Equal(new Vector2(0, -10), gold.Position);
        }

        [Fact]
        public void BossIgnoresHitsWhileInvulnerable()
        {
            var boss = new Boss();
            boss.Initialize();
            // 1200 being 80 percent means the boss starts at 1500; the second 300 falls in the
            // invulnerable window and is lost.
            boss.CalcylatePercentHp(300);
            boss.CalcylatePercentHp(300);
            Assert.Equal(1200, boss.HitPoints);
            Assert.Equal(80, boss.PercentHp, 3);

            // After 30 updates hits count again: 1200 to 900.
            Update(boss, 30);
            boss.CalcylatePercentHp(300);
            Assert.Equal(900, boss.HitPoints);
        }

        [Fact]
        public void KilledBossEndsTheFightAndRevivesStrongerAfter30Seconds()
        {
            var boss = new Boss();
            boss.Initialize();
            boss.Bossfight = true;
            // Death and the end of the fight are applied on the next Update, not by the hit
            // itself.
            boss.CalcylatePercentHp(1500);
            Update(boss, 1);
            Assert.False(boss.Alive);
            Assert.False(boss.Bossfight);

            // The first Update used one frame, so 1798 more leave it dead and the 1800th revives
            // it; with TimesKilled at 2 it returns at a full 2000.
            boss.TimesKilled = 2;
            Update(boss, 30 * 60 - 2);
            Assert.False(boss.Alive);
            Update(boss, 1);
            Assert.True(boss.Alive);
            Assert.Equal(2000, boss.HitPoints);
            Assert.Equal(100, boss.PercentHp);
        }

        [Fact]
        public void MeteorFallsTowardItsMarkAndExplodesAroundIt()
        {
            var meteor = new Meteor(new Vector2(100, 400), new Vector2(100, 900));
            // The 500-unit drop normalizes to straight down, and one Move covers 14.
            meteor.Direction = meteor.Mark - meteor.Position;
            meteor.Move();
            Assert.Equal(new Vector2(100, 414), meteor.Position);

            // The explosion is a 128 square whose corner sits 32 left of and 32 above the
            // position.
            meteor.Explode();
            Assert.Equal(new Rectangle(68, 382, 128, 128), meteor.Rectangle);
        }

        [Fact]
        public void ParticlesLiveUntilTheirLifetimeIsOver()
        {
            var engine = new ParticleEngine(new List<Texture2D> { game.Content.Load<Texture2D>("circle") }, Vector2.Zero);
            // The list is private, so reflection reads the live list to count it.
            var particles = (IList)typeof(ParticleEngine).GetField("particles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            engine.AntalPartiklar = 25;
            // Add creates AntalPartiklar particles at once.
            engine.Add();
            Assert.Equal(25, particles.Count);

            // Both counts hold only if every lifetime outlasts 19 updates and ends by update 39.
            for (int i = 0; i < 19; i++)
                engine.Update();
            Assert.Equal(25, particles.Count);
            for (int i = 0; i < 20; i++)
                engine.Update();
            Assert.Empty(particles);
        }
    }
}
