// The host's part: what BepInEx's loader, Unity and the game do to start the plug-in, and no more.
// The working directory is the game folder: the plug-in's config is BepInEx/config there.
using System;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // BepInEx's loader puts the plug-in on a GameObject, and the engine calls its Awake.
        PrineLia.PrineLia plugin = new GameObject("BepInEx_Manager").AddComponent<PrineLia.PrineLia>();

        // The game's prefabs that the plug-in asks for are in, and Jotunn says so.
        foreach (string name in new[] { "vfx_Place_wood", "sfx_build_hammer_wood", "sfx_build_hammer_metal", "vfx_destroyed", "sfx_wood_break" })
        {
            PrefabManager.Instance.AddPrefab(new GameObject(name));
        }

        PrefabManager.RaisePrefabsRegistered();

        Console.WriteLine("Hammer tabs: " + string.Join(", ", PieceManager.Instance.Categories));
        foreach (CustomPiece custom in PieceManager.Instance.Pieces.Where(custom => custom.PieceConfig.PieceTable == "Hammer"))
        {
            Piece piece = custom.PiecePrefab.GetComponent<Piece>();
            WearNTear wear = custom.PiecePrefab.GetComponent<WearNTear>();
            Console.WriteLine(string.Join(
                " | ",
                custom.PiecePrefab.name,
                piece.m_name,
                custom.PieceConfig.Category,
                custom.PieceConfig.CraftingStation,
                string.Join(",", custom.PieceConfig.Requirements.Select(requirement => $"{requirement.Item}:{requirement.Amount}")),
                $"comfort {piece.m_comfort} in {piece.m_comfortGroup}",
                "place " + EffectNames(piece.m_placeEffect),
                "destroyed " + EffectNames(wear.m_destroyedEffect),
                $"{wear.m_fragmentRoots.Length} fragment roots"));
        }

        // The game destroys the plug-in when it quits.
        UnityEngine.Object.Destroy(plugin);
    }

    private static string EffectNames(EffectList effects)
    {
        return string.Join(",", effects.m_effectPrefabs.Select(effect => effect.m_prefab.name));
    }
}
