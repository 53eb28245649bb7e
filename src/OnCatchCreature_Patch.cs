/*
 * A Harmony postfix runs after the game's catch-creature handler. On the server, it removes the
 * targeted entity by killing it with an expire reason when the entity is in range and marked as
 * net-catchable.
 */
using HarmonyLib;
using Vintagestory.API.Common;
using Vintagestory.API.Common.Entities;
using Vintagestory.API.Server;
using Vintagestory.GameContent;

namespace FishMod
{
    [HarmonyPatch(typeof(ModSystemCatchCreature), "onCatchCreature")]
    class OnCatchCreature_Patch
    {
        [HarmonyPostfix]
        public static void ModSystem_OnCatchCreature_Patch(IServerPlayer fromPlayer, CatchCreaturePacket packet)
        {
            if (packet == null)
            {
                return;
            }

            if (fromPlayer.Entity == null)
            {
                return;
            }

            if (fromPlayer.Entity.Api == null)
            {
                return;
            }

            // Exits on the client, so the entity removal happens only on the server.
            if (fromPlayer.Entity.Api.Side == EnumAppSide.Client)
            {
                return;
            }

            Entity entityById = fromPlayer.Entity.Api.World.GetEntityById(packet.entityId);

            if (entityById == null)
            {
                return;
            }

            // Distance is measured from the player's eye position, and a distance equal to the
            // picking range still passes. Missing attributes count as not catchable.
            if (!(entityById.Pos.DistanceTo(fromPlayer.Entity.Pos.XYZ.Add(fromPlayer.Entity.LocalEyePos)) > fromPlayer.WorldData.PickingRange) && (entityById.Properties.Attributes?["netCaughtItemCode"].Exists ?? false))
            {
                entityById.Die(EnumDespawnReason.Expire, null);
            }
        }
    }
}
