/*
 * Runs a real game for one frame and checks that it opens on the menu, with its window title set
 * and music playing; test parallelization is disabled for the whole assembly.
 */
using HackNslash;
using Microsoft.Xna.Framework.Media;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hack_Slash.Tests
{
    public class GameTests
    {
        [Fact]
        public void Game1StartsToTheMenu()
        {
            using (var game = new Game1())
            {
                game.RunOneFrame();
                Assert.Equal("Pwn dat skeletton! - By Sam Norlind", game.Window.Title);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }
    }
}
