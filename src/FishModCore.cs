/*
 * Applies every Harmony patch in this assembly when the mod starts and removes them when it is
 * disposed.
 */
using HarmonyLib;
using System.Reflection;
using Vintagestory.API.Common;

namespace FishMod
{
    class FishModCore : ModSystem
    {
        private Harmony harmony = new Harmony("com.priraren.fishmod");
        public override void Start(ICoreAPI api)
        {
            base.Start(api);

            harmony.PatchAll(Assembly.GetExecutingAssembly()); // Apply the patch
        }

        public override void Dispose()
        {
            // Unpatching by this instance's Id removes only patches registered under that id.
            harmony.UnpatchAll(harmony.Id);
            base.Dispose();
        }
    }
}
