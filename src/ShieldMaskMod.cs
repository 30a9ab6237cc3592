/*
 * Uses BepInEx and MonoMod hooks so that spears hitting a player who holds a vulture mask bounce
 * off instead of hitting. Awake sets the static instance that all logging reads, then subscribes
 * the mod-init, spear-hit and spear-stick hooks. Spear_HitSomething asks IsWearingMask about a
 * player target; if it says yes, it stuns the player, makes them drop what they hold, throws the
 * spear back and skips the game's own hit logic. Creature_SpearStick reads the static bounce flag
 * and clears it after every call.
 */
using BepInEx;
using BepInEx.Logging;
using System;
using System.Security.Permissions;
using System.Security;
using UnityEngine;
using RWCustom;
using MonoMod.RuntimeDetour;
using Menu.Remix.MixedUI;
using System.Runtime.CompilerServices;

#pragma warning disable CS0618
namespace ShieldMask.Mod {
    [BepInPlugin(PLUGIN_ID, PLUGIN_NAME, PLUGIN_VERSION)]
    [BepInProcess("RainWorld.exe")]
    public class ShieldMaskMod : BaseUnityPlugin {

        public const string PLUGIN_ID = "com.rainworldgame.shieldmask.plugin";
        public const string PLUGIN_NAME = "Shield Mask";
        public const string PLUGIN_VERSION = "0.0.0.1";

        static bool init = false;

        public static ShieldMaskMod instance;

        /// <summary>
        /// Reads instance, so any Log call before Awake assigns it throws a null reference.
        /// </summary>
        public static ManualLogSource bepLog => instance.Logger;

        public static Configurable<bool> cfgEven;
        public static bool bounce;
        public static void Log(object Data) => bepLog.LogMessage(Data);
        public static void Log(string message) => bepLog.LogMessage(message);

        static void Init(On.RainWorld.orig_OnModsInit orig, RainWorld rw) {
            orig.Invoke(rw);
            // The original is always invoked, but the flag makes the code after it run only on the
            // first call.
            if (init) return;
            init = true;
        }

        public void Awake() {
            instance = this;
            On.RainWorld.OnModsInit += Init;
            bepLog.LogMessage("Init shieldmask");
            On.Creature.SpearStick += Creature_SpearStick;
            On.Spear.HitSomething += Spear_HitSomething;
            Log("Finished applying hooks!");
        }

        private bool Spear_HitSomething(On.Spear.orig_HitSomething orig, Spear self, SharedPhysics.CollisionResult result, bool eu) {
            // With no object hit, the original is not called and no hit is reported.
            if (result.obj == null)
                return false;

            float stunBonus;
            if (result.obj is Player player && IsWearingMask(player, out _, out stunBonus)) {
                // With the default bonus of 1.6, the stun is 16 ticks.
                player.Stun((int)(10 * stunBonus));
                player.LoseAllGrasps();
                self.room.PlaySound(SoundID.Spear_Bounce_Off_Creauture_Shell, self.firstChunk);
                self.vibrate = 20;
                self.ChangeMode(Weapon.Mode.Free);
                // Reverses the velocity at half speed, then adds a random-direction push of 10 to
                // 40 percent of the old speed.
                self.firstChunk.vel = self.firstChunk.vel * -0.5f + Custom.DegToVec(UnityEngine.Random.value * 360f) * Mathf.Lerp(0.1f, 0.4f, UnityEngine.Random.value) * self.firstChunk.vel.magnitude;
                self.SetRandomSpin();
                // Returning false without calling the original makes the spear deal no hit.
                return false;
            }

            return orig.Invoke(self, result, eu);
        }

        private bool Creature_SpearStick(On.Creature.orig_SpearStick orig, Creature self, Weapon source, float dmg, BodyChunk chunk, PhysicalObject.Appendage.Pos appPos, Vector2 direction) {
            bool stuck = orig.Invoke(self, source, dmg, chunk, appPos, direction);

            // Explosive spears are excluded, and the null-conditional lets a null chunk skip the
            // check.
            if (source is Spear && !(source is ExplosiveSpear) && chunk?.owner is Player) {
                if (bounce) {
                    // Any exception from the sound is swallowed, so stuck is still cleared.
                    try {
                        self.room.PlaySound(SoundID.Lizard_Head_Shield_Deflect, self.mainBodyChunk);
                    } catch { }
                    stuck = false;
                }
            }

            bounce = false;
            return stuck;
        }

        public static bool IsWearingMask(Player player, out bool donned, out float stunBonus) {
            bool isMasked = false;
            donned = false;
            stunBonus = 1.6f;
            float maskDon = 0f;
            VultureMask vultureMask = null;

            // Only held items count, and the loop stops at the first mask whose donned value is
            // above zero.
            for (int i = 0; i < player.grasps.Length; i++) {
                if (player.grasps[i]?.grabbed is VultureMask v) {
                    if (v.donned > maskDon) {
                        isMasked = true;
                        donned = v.donned > 0.75f;
                        maskDon = v.donned;
                        vultureMask = v;
                        break;
                    }
                }
            }

            if (isMasked && vultureMask != null) {
                // A king mask lowers the stun multiplier from 1.6 to 1.4, and a scavenger king
                // mask lowers it to 0.8.
                if (vultureMask.King)
                    stunBonus = 1.4f;

                else if (vultureMask.AbstrMsk?.scavKing == true)
                    stunBonus = 0.8f;
            }


            // Logs on every call, whether or not a mask was found.
            Log($"Player [{player.playerState.playerNumber}] wearing mask: [{isMasked}]. Donned value [{maskDon}]");

            return isMasked;
        }

    }
}
