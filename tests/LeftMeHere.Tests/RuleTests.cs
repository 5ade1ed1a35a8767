/*
 * Checks the rules the gameplay builds on by constructing objects directly, with no game window:
 * the clock's minute carry, the four sides CreateCollisionEntities cuts from a block, and
 * Level.TransformToLevelSpace shifting an object together with its colliders.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace LeftMeHere.Tests
{
    // The rules the jobs rest on
    public class RuleTests
    {
        [Fact]
        public void TimeTracker_CarriesTheMinuteAtFiftyNineAndAHalfSeconds()
        {
            var clock = new TimeTracker(Rectangle.Empty);
            clock.UpdateTime(59f, true);
            Assert.Equal("00:59", clock.Time);

            // At 59.5 seconds the display already reads a full minute, so seconds are not simply
            // truncated.
            clock.UpdateTime(0.5f, true);
            Assert.Equal("01:00", clock.Time);
        }

        [Fact]
        public void CreateCollisionEntities_DefaultsToAllFourSidesAndRefusesABadDirection()
        {
            var block = new Rectangle(100, 200, 250, 100);
            var sides = EntityCollidable.CreateCollisionEntities(block);

            Assert.Equal(new[] { 1, 2, 3, 4 }, sides.Select(s => s.Dir));
            // The sides are 10 thick, in Dir order top, right, bottom, left: the right sits at 100
            // + 250 - 10 = 340, the bottom at 200 + 100 - 10 = 290.
            Assert.Equal(new[] { new Rectangle(100, 200, 250, 10), new Rectangle(340, 200, 10, 100), new Rectangle(100, 290, 250, 10), new Rectangle(100, 200, 10, 100) },
                sides.Select(s => s.position));
            // Dir must be 1 to 4, so 5 throws.
            Assert.Throws<ArgumentException>(() => EntityCollidable.CreateCollisionEntities(block, 5));
        }

        [Fact]
        public void TransformToLevelSpace_MovesAWorldObjectWithItsColliders()
        {
            var position = new Rectangle(0, 19800, 1920, 400);
            var ground = new EntityWorldObject(position, null, EntityCollidable.CreateCollisionEntities(position));

            // 19800 - 20000 + 1080 = 880, which puts the ground's top at the screen's ground line.
            Level.TransformToLevelSpace(1080, 20000, ground);

            Assert.Equal(880, ground.Y);
            // Every side moves by the same amount, so the bottom side at 20190 lands at 1270.
            Assert.Equal(new[] { 880, 880, 1270, 880 }, ground.collidables.Select(c => c.Y));
        }
    }
}
