/*
 * Throws one spear at a player holding a vulture mask in the stubbed game and prints the outcome.
 * A first argument sets the mask's donned value, parsed with invariant culture, so a word such as
 * king cannot come first without a number before it; the words king, scavking, explosive and
 * bounce switch the matching options.
 */
#:project ../src/ShieldMask.csproj
// Plays the host's part: loads the plug-in, inits mods and throws a spear at a player holding a vulture mask.
using ShieldMask.Mod;

new ShieldMaskMod().Awake();
new RainWorld().OnModsInit();

var mask = new VultureMask {
    donned = args.Length > 0 ? float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 1f,
    King = args.Contains("king"),
    AbstrMsk = new VultureMask.AbstractVultureMask { scavKing = args.Contains("scavking") }
};
var player = new Player { room = new Room() };
player.grasps[0] = new Creature.Grasp { grabbed = mask };
Spear spear = args.Contains("explosive") ? new ExplosiveSpear() : new Spear();
spear.room = player.room;
spear.firstChunk.vel = new UnityEngine.Vector2(30f, 0f);
ShieldMaskMod.bounce = args.Contains("bounce");

// The stun, grasp, mode and speed printed below show what the hooks changed.
bool hit = spear.HitSomething(new SharedPhysics.CollisionResult { obj = player, chunk = player.firstChunk }, true);
Console.WriteLine(FormattableString.Invariant(
    $"hit: {hit}, stun: {player.stun}, mask held: {player.grasps[0] != null}, spear: {spear.mode}, speed: {spear.firstChunk.vel.magnitude:0.0}"));
