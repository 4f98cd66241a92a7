// Stand-in for Jotunn, the Valheim modding library (Jotunn.dll), which no registry here serves: only the
// members that src/ calls. The managers really keep the hammer's tabs and pieces and the game's prefabs.
using System;
using System.Collections.Generic;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}

namespace Jotunn.Configs
{
    public class PieceConfig
    {
        public string PieceTable { get; set; }

        public string Category { get; set; }

        public string CraftingStation { get; set; }

        public RequirementConfig[] Requirements { get; set; }
    }

    public class RequirementConfig
    {
        public RequirementConfig(string item, int amount, int amountPerLevel, bool recover)
        {
            Item = item;
            Amount = amount;
            AmountPerLevel = amountPerLevel;
            Recover = recover;
        }

        public string Item { get; set; }

        public int Amount { get; set; }

        public int AmountPerLevel { get; set; }

        public bool Recover { get; set; }
    }
}

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            FixReference = fixReference;
            PieceConfig = pieceConfig;
        }

        public GameObject PiecePrefab { get; }

        public bool FixReference { get; }

        public PieceConfig PieceConfig { get; }
    }
}

namespace Jotunn.Managers
{
    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        /// <summary>The hammer's tabs, each once, in the order they were added.</summary>
        public List<string> Categories { get; } = new List<string>();

        public List<CustomPiece> Pieces { get; } = new List<CustomPiece>();

        public void AddPieceCategory(string name)
        {
            if (!Categories.Contains(name))
            {
                Categories.Add(name);
            }
        }

        /// <summary>
        /// This stub adds every piece, duplicates included, while Jotunn warns about a piece it
        /// already holds and rejects it.
        /// </summary>
        public void AddPiece(CustomPiece customPiece)
        {
            Pieces.Add(customPiece);
        }
    }

    public class PrefabManager
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnPrefabsRegistered;

        /// <summary>The game's part raises the event once its prefabs are in.</summary>
        public static void RaisePrefabsRegistered()
        {
            OnPrefabsRegistered?.Invoke();
        }

        public void AddPrefab(GameObject prefab)
        {
            prefabs[prefab.name] = prefab;
        }

        public GameObject GetPrefab(string name)
        {
            // Only prefabs given to AddPrefab are found here, and any other name gives null.
            // Jotunn's GetPrefab also finds the game's own prefabs.
            prefabs.TryGetValue(name, out GameObject prefab);
            return prefab;
        }
    }
}
