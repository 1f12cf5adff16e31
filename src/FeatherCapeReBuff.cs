/*
 * Replaces the feather cape's damage modifiers with a copy of the lox cape's list whenever the
 * item database wakes. Awake registers the Harmony postfix, which then finds both capes among
 * shoulder items by case-insensitive name match and quietly does nothing if either is missing.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using System;
using System.Linq;

namespace FeatherCapeReBuff
{
    #region [Declarations]

    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    public class FeatherBuff : BaseUnityPlugin
    {
        private static ManualLogSource Logger = BepInEx.Logging.Logger.CreateLogSource(PluginInfo.PLUGIN_NAME);

        private void Awake()
        {
            Harmony.CreateAndPatchAll(typeof(FeatherBuff), null);
        }

        [HarmonyPatch(typeof(ObjectDB), "Awake"), HarmonyPostfix]
        static void Patch(ObjectDB __instance)
        {
            var capes = __instance.GetAllItems(ItemDrop.ItemData.ItemType.Shoulder, "")
                .Where(itm => itm.name.ToLower().Contains("cape"));

            if (capes.Count() == 0 || capes == null)
                return;

            // FirstOrDefault keeps the first cape whose lowercased name contains the substring, so
            // any other shoulder item matching it may be picked instead.
            var loxCape = capes.FirstOrDefault(itm => itm.name.ToLower().Contains("lox"));
            var featherCape = capes.FirstOrDefault(itm => itm.name.ToLower().Contains("feather"));
            if (loxCape == null || featherCape == null)
                return;

            // Clearing first makes this a replacement, so repeated ObjectDB.Awake calls never
            // stack duplicate modifiers.
            featherCape.m_itemData.m_shared.m_damageModifiers.Clear();

            foreach(var damageMod in loxCape.m_itemData.m_shared.m_damageModifiers)
                featherCape.m_itemData.m_shared.m_damageModifiers.Add(damageMod);
        }
    }

    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "FeatherCapeReBuff";
        public const string PLUGIN_NAME = "FeatherCapeReBuff";
        public const string PLUGIN_VERSION = "1.0.0";
    }

    #endregion [Declarations]
}
