// Stand-in for the game that hosts the mod, holding only what the mod calls, and a start that does the host's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Nodes;
using Vintagestory.API.Common;
using Vintagestory.API.Common.Entities;
using Vintagestory.API.Server;
using Vintagestory.GameContent;

// Loads the FishMod.FishModCore type from the assembly in args[0] and starts it on the side named
// by args[1]. It registers entity 1 at x args[2] with attributes parsed from args[3], then calls
// onCatchCreature for entity 1 from a player at the origin. Finally it disposes the mod and prints
// the creature's despawn reason, or "stays".
var api = new ICoreAPI(Enum.Parse<EnumAppSide>(args[1]), new World(new()));
var creature = new Entity(api, new(double.Parse(args[2]), 0, 0), null, new(new(JsonNode.Parse(args[3]))));
api.World.Entities[1] = creature;
var player = new IServerPlayer(new Entity(api, new(0, 0, 0), new(0, 1.5, 0), null), new(4.5));
var mod = (ModSystem)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetType("FishMod.FishModCore"));
mod.Start(api);
new ModSystemCatchCreature().onCatchCreature(player, new(1));
mod.Dispose();
Console.WriteLine(creature.DespawnReason?.ToString() ?? "stays");

namespace Vintagestory.API.Common
{
    public enum EnumAppSide { Server, Client }
    public enum EnumDespawnReason { Expire }
    public record ICoreAPI(EnumAppSide Side, World World);
    public record World(Dictionary<long, Entity> Entities)
    {
        public Entity GetEntityById(long id) => Entities.GetValueOrDefault(id);
    }
    public record WorldData(double PickingRange);
    public class ModSystem
    {
        public virtual void Start(ICoreAPI api) { }
        public virtual void Dispose() { }
    }
    public record Position(double X, double Y, double Z)
    {
        public Position XYZ => this;
        public Position Add(Position offset) => new(X + offset.X, Y + offset.Y, Z + offset.Z);
        public double DistanceTo(Position other) => Math.Sqrt(Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2));
    }
    public record Json(JsonNode Node)
    {
        public Json this[string key] => new(Node?[key]);
        public bool Exists => Node != null;
    }
    public record EntityProperties(Json Attributes);
}

namespace Vintagestory.API.Common.Entities
{
    public record Entity(ICoreAPI Api, Position Pos, Position LocalEyePos, EntityProperties Properties)
    {
        public EnumDespawnReason? DespawnReason;
        public void Die(EnumDespawnReason reason, object damageSource) => DespawnReason = reason;
    }
}

namespace Vintagestory.API.Server
{
    public record IServerPlayer(Entity Entity, WorldData WorldData);
}

namespace Vintagestory.GameContent
{
    public record CatchCreaturePacket(long entityId);
    public class ModSystemCatchCreature : ModSystem
    {
        public void onCatchCreature(IServerPlayer fromPlayer, CatchCreaturePacket packet) { }
    }
}
