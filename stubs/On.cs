// Stand-in for the On.* hooks that HookGen makes from the game; the game's stand-in methods run them.
using MonoMod.RuntimeDetour;
using UnityEngine;

namespace On {
    public static class RainWorld {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        /// <summary>
        /// Builds the chain anew on each call from the event's current handlers, whereas HookGen's
        /// events install a MonoMod detour when a hook is added.
        /// </summary>
        internal static orig_OnModsInit Wrap(orig_OnModsInit body) => HookChain.Wrap(OnModsInit, body, (h, o) => s => h(o, s));
    }

    public static class Creature {
        public delegate bool orig_SpearStick(global::Creature self, Weapon source, float dmg, BodyChunk chunk, PhysicalObject.Appendage.Pos appPos, Vector2 direction);
        public delegate bool hook_SpearStick(orig_SpearStick orig, global::Creature self, Weapon source, float dmg, BodyChunk chunk, PhysicalObject.Appendage.Pos appPos, Vector2 direction);
        public static event hook_SpearStick SpearStick;

        internal static orig_SpearStick Wrap(orig_SpearStick body) => HookChain.Wrap(SpearStick, body, (h, o) => (s, w, d, c, a, v) => h(o, s, w, d, c, a, v));
    }

    public static class Spear {
        public delegate bool orig_HitSomething(global::Spear self, SharedPhysics.CollisionResult result, bool eu);
        public delegate bool hook_HitSomething(orig_HitSomething orig, global::Spear self, SharedPhysics.CollisionResult result, bool eu);
        public static event hook_HitSomething HitSomething;

        internal static orig_HitSomething Wrap(orig_HitSomething body) => HookChain.Wrap(HitSomething, body, (h, o) => (s, r, e) => h(o, s, r, e));
    }
}
