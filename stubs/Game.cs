// Stand-in for the game (RainWorld.exe): what the plug-in touches, with plain bodies run inside the On.* hooks.
using System;
using UnityEngine;

public class RainWorld {
    public void OnModsInit() => On.RainWorld.Wrap(self => { })(this);
}

public enum SoundID { Spear_Bounce_Off_Creauture_Shell, Lizard_Head_Shield_Deflect }

public class Room {
    /// <summary>
    /// Prints the sound's name to the console instead of playing it as the game does.
    /// </summary>
    public void PlaySound(SoundID soundId, BodyChunk chunk) => Console.WriteLine($"[Sound] {soundId}");
}

public class BodyChunk {
    public PhysicalObject owner;
    public Vector2 vel;
}

public class PhysicalObject {
    public Room room;
    public BodyChunk firstChunk;
    public PhysicalObject() => firstChunk = new BodyChunk { owner = this };

    public class Appendage { public class Pos { } }
}

public static class SharedPhysics {
    public struct CollisionResult {
        public PhysicalObject obj;
        public BodyChunk chunk;
    }
}

public class Creature : PhysicalObject {
    public class Grasp {
        public PhysicalObject grabbed;
    }

    public Grasp[] grasps = new Grasp[2];
    public int stun;
    public BodyChunk mainBodyChunk => firstChunk;
    public void Stun(int st) => stun = st;
    public void LoseAllGrasps() => Array.Clear(grasps, 0, grasps.Length);

    public bool SpearStick(Weapon source, float dmg, BodyChunk chunk, Appendage.Pos appPos, Vector2 direction) =>
        On.Creature.Wrap((self, s, d, c, a, v) => true)(this, source, dmg, chunk, appPos, direction);
}

public class PlayerState { public int playerNumber; }

public class Player : Creature {
    public PlayerState playerState = new PlayerState();
}

public class Weapon : PhysicalObject {
    public enum Mode { Free, Thrown, StuckInCreature }

    public Mode mode = Mode.Thrown;
    public int vibrate;
    public float rotationSpeed;
    public void ChangeMode(Mode newMode) => mode = newMode;
    public void SetRandomSpin() => rotationSpeed = UnityEngine.Random.value * 100f - 50f;
}

public class Spear : Weapon {
    public bool HitSomething(SharedPhysics.CollisionResult result, bool eu) => On.Spear.Wrap((self, r, e) => {
        // Only decides sticking and mode here; the game's own HitSomething also deals damage to
        // what it hits.
        bool stuck = r.obj is Creature creature && creature.SpearStick(self, 1f, r.chunk, null, self.firstChunk.vel);
        if (stuck)
            self.ChangeMode(Mode.StuckInCreature);
        return stuck;
    })(this, result, eu);
}

public class ExplosiveSpear : Spear { }

public class VultureMask : PhysicalObject {
    public class AbstractVultureMask {
        public bool scavKing;
    }

    public float donned;
    public bool King;
    public AbstractVultureMask AbstrMsk;
}

namespace RWCustom {
    public static class Custom {
        public static Vector2 DegToVec(float deg) => new Vector2((float)Math.Cos(deg * Math.PI / 180), (float)Math.Sin(deg * Math.PI / 180));
    }
}

namespace Menu.Remix.MixedUI {
    public class Configurable<T> { }
}
