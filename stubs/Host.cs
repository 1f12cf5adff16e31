// Stand-in for BepInEx, the Unity engine and the game.
using HarmonyLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    /// <summary>
    /// The arguments are ignored here, unlike BepInEx, whose attribute keeps the GUID, name and
    /// version.
    /// </summary>
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : MonoBehaviour { }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
    /// <summary>
    /// The source name is ignored here, unlike BepInEx, whose log source keeps it.
    /// </summary>
    public static class Logger { public static ManualLogSource CreateLogSource(string sourceName) => new(); }
}

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public string name;
        // Runs the component's private Awake, as the engine does.
        public void Wake() => GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
    }
}

public static class HarmonyExtensions
{
    extension(Harmony)
    {
        public static void CreateAndPatchAll(Type type, string id) => new Harmony(id ?? type.FullName).CreateClassProcessor(type).Patch();
    }
}

public class ObjectDB : MonoBehaviour
{
    public List<ItemDrop> m_items = new();
    void Awake() { }
    public List<ItemDrop> GetAllItems(ItemDrop.ItemData.ItemType type, string startWith) =>
        m_items.Where(item => item.m_itemData.m_shared.m_itemType == type && item.name.StartsWith(startWith)).ToList();
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();
    public class ItemData
    {
        public SharedData m_shared = new();
        public enum ItemType { Shoulder }
        public class SharedData { public ItemType m_itemType; public List<HitData.DamageModPair> m_damageModifiers = new(); }
    }
}

public class HitData { public record struct DamageModPair(string m_type); }
