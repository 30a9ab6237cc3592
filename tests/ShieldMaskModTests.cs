/*
 * Checks the plug-in's hooks through the stubbed game: a spear thrown at a player holding a
 * vulture mask is refused, stuns the player and flies back; IsWearingMask tells mask kinds apart;
 * and the static bounce flag refuses one stick. Throw sends each spear at +30 along x through
 * Spear.HitSomething and its hook chain.
 */
using ShieldMask.Mod;
using Xunit;

namespace ShieldMask.Tests {
    public class ShieldMaskModTests {
        /// <summary>
        /// Starts the plug-in once for the class, so all tests share its hooks and its static
        /// bounce flag.
        /// </summary>
        static ShieldMaskModTests() => new ShieldMaskMod().Awake();

        static Player Holding(VultureMask mask) {
            var player = new Player();
            player.grasps[1] = new Creature.Grasp { grabbed = mask };
            return player;
        }

        static bool Throw(Spear spear, PhysicalObject target) {
            spear.room = new Room();
            spear.firstChunk.vel = new UnityEngine.Vector2(30f, 0f);
            return spear.HitSomething(new SharedPhysics.CollisionResult { obj = target, chunk = target?.firstChunk }, true);
        }

        [Fact]
        public void SpearBouncesOffMaskedPlayer() {
            var player = Holding(new VultureMask { donned = 1f });
            var spear = new Spear();
            Assert.False(Throw(spear, player));
            Assert.Equal(16, player.stun);
            Assert.All(player.grasps, Assert.Null);
            // Refused, the spear ends Free with vibrate 20 instead of StuckInCreature, and its x
            // velocity has turned negative from +30.
            Assert.Equal((Weapon.Mode.Free, 20), (spear.mode, spear.vibrate));
            Assert.True(spear.firstChunk.vel.x < 0f);
            Assert.True(Throw(new Spear(), new Player()));
            Assert.False(Throw(new Spear(), null));
        }

        [Fact]
        public void IsWearingMaskByKind() {
            (bool, bool, float) Wear(VultureMask mask) => (ShieldMaskMod.IsWearingMask(Holding(mask), out bool donned, out float factor), donned, factor);
            // The flag and factor depend on kind, not donned alone: a King mask at 0.75 is worn
            // but not donned.
            Assert.Equal((true, true, 1.6f), Wear(new VultureMask { donned = 0.8f }));
            Assert.Equal((true, false, 1.4f), Wear(new VultureMask { donned = 0.75f, King = true }));
            var scavKing = new VultureMask.AbstractVultureMask { scavKing = true };
            Assert.Equal((true, true, 0.8f), Wear(new VultureMask { donned = 1f, AbstrMsk = scavKing }));
            Assert.False(Wear(new VultureMask()).Item1);
        }

        [Fact]
        public void BounceRefusesOnlyTheNextStick() {
            ShieldMaskMod.bounce = true;
            Assert.False(Throw(new Spear(), new Player()));
            Assert.False(ShieldMaskMod.bounce);
            Assert.True(Throw(new Spear(), new Player()));
            ShieldMaskMod.bounce = true;
            Assert.True(Throw(new ExplosiveSpear(), new Player()));
        }
    }
}
