/*
 * Loads an asset bundle embedded in the plugin assembly and turns each entry of a fixed list into
 * a buildable Valheim hammer piece through Jotunn. Awake binds the config, adds the hammer tab,
 * reads the bundle into memory and then waits for Jotunn's prefab-registered event. The handler
 * for that event passes the bundle to RelicRegistrar once and then detaches itself. RelicRegistrar
 * keeps static state shared across calls: the tab and per-prefab recipe config entries, which
 * InitConfig must bind before RegisterAllRelics reads them, and a flag that lets registration run
 * at most once. Each piece gets network, Piece and WearNTear components, comfort settings, vanilla
 * place and destroy effects, fragment roots, and a recipe parsed from its config string or taken
 * from its default requirements.
 */
using BepInEx;
using BepInEx.Configuration;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace PrineLia
{
    /// <summary>
    /// BepInDependency on Jotunn and "syrino.currency" makes BepInEx load those plugins before this
    /// one and skip this one when either is absent.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [BepInDependency("syrino.currency")]
    public class PrineLia : BaseUnityPlugin
    {
        public const string PluginGUID = "Syrino.RelicsGallery";
        public const string PluginName = "PrineLia";
        public const string PluginVersion = "1.0.1";

        /// <summary>
        /// Set in Awake and read in RegisterNow. It stays null when the embedded resource is
        /// missing or fails to load, and in that case RegisterNow does nothing.
        /// </summary>
        private AssetBundle galleryBundle;
        /// <summary>
        /// Tracks whether RegisterNow is still subscribed, so OnDestroy unsubscribes at most once,
        /// and not at all when Awake returned early before subscribing.
        /// </summary>
        private bool registrationEventAttached;

        private void Awake()
        {
            // Config has to be bound before the category is read. Otherwise GetAllCategories would
            // see a null entry and register only the "Syrino" default, ignoring the user's
            // CustomHammerTab value.
            RelicRegistrar.InitConfig(Config);

            // GetAllCategories returns the single configured tab, so the tab named in
            // CustomHammerTab exists before any piece asks for it in its PieceConfig.
            foreach (string category in RelicRegistrar.GetAllCategories())
            {
                PieceManager.Instance.AddPieceCategory(category);
            }

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Picks the first manifest resource whose lowercased name contains "syrinogallery", so
            // the match ignores case and any prefix in front of the file name.
            string resource = assembly.GetManifestResourceNames()
                .FirstOrDefault(name => name.ToLowerInvariant().Contains("syrinogallery"));

            // With no match, Awake returns before subscribing, so no pieces are registered at all,
            // although the hammer tab already exists.
            if (string.IsNullOrEmpty(resource))
            {
                Logger.LogError("Could not find embedded asset bundle resource containing 'syrinogallery'.");
                return;
            }

            using (Stream bundleStream = assembly.GetManifestResourceStream(resource))
            {
                if (bundleStream == null)
                {
                    Logger.LogError($"Embedded asset bundle stream was null for '{resource}'.");
                    return;
                }

                // AssetBundle.LoadFromMemory takes a byte array, so the manifest stream is first
                // copied whole into a MemoryStream. Both streams are disposed once the bundle has
                // been loaded.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    bundleStream.CopyTo(memoryStream);
                    galleryBundle = AssetBundle.LoadFromMemory(memoryStream.ToArray());
                }
            }

            // LoadFromMemory returns null for bytes that are not a valid bundle; this guard leaves
            // the event unsubscribed in that case.
            if (galleryBundle == null)
            {
                Logger.LogError("Failed to load Syrino Gallery AssetBundle from embedded resource.");
                return;
            }

            // Registration is deferred to Jotunn's OnPrefabsRegistered so that the vanilla effect
            // prefabs looked up by name in ConfigurePlacementAndDestructionEffects are available.
            PrefabManager.OnPrefabsRegistered += RegisterNow;
            registrationEventAttached = true;
        }

        private void OnDestroy()
        {
            // After a successful run RegisterNow has already removed itself, so this branch only
            // matters when the plugin is destroyed before the event fired.
            if (registrationEventAttached)
            {
                PrefabManager.OnPrefabsRegistered -= RegisterNow;
                registrationEventAttached = false;
            }
        }

        /// <summary>
        /// Removes itself after the first run, so any later firing of the event does not call it
        /// again. RegisterAllRelics also has its own once-only flag.
        /// </summary>
        private void RegisterNow()
        {
            if (galleryBundle == null)
            {
                return;
            }

            RelicRegistrar.RegisterAllRelics(galleryBundle);
            PrefabManager.OnPrefabsRegistered -= RegisterNow;
            registrationEventAttached = false;
            Logger.LogInfo($"{PluginName} {PluginVersion} loaded. Gallery prefabs registered.");
        }
    }

    /// <summary>
    /// Plain data for one piece. PrefabName is the asset name for both the GameObject and its icon
    /// Sprite, and it is also the config key under Recipes. Description is compared literally in
    /// RegisterRelic to choose a comfort group, so editing that text changes comfort behaviour.
    /// </summary>
    public class RelicRegistration
    {
        public string PrefabName;
        public string DisplayName;
        /// <summary>
        /// Default recipe: it is written into the config as the default string and returned
        /// whenever the configured string yields no valid entry.
        /// </summary>
        public RequirementConfig[] Requirements;
        public string Description;

        public RelicRegistration(string prefab, string display, RequirementConfig[] reqs, string desc)
        {
            PrefabName = prefab;
            DisplayName = display;
            Requirements = reqs;
            Description = desc;
        }
    }

    public static class RelicRegistrar
    {
        /// <summary>
        /// Set after the first RegisterAllRelics pass even if some relics failed, so later calls
        /// return at once and no piece is added twice.
        /// </summary>
        private static bool wasAlreadyRegistered = false;
        private static ConfigEntry<string> customHammerTabConfig;
        /// <summary>
        /// Keyed by PrefabName, ignoring case. InitConfig fills it once and
        /// GetConfiguredRequirements reads it; any prefab without an entry falls back to its
        /// default recipe.
        /// </summary>
        private static readonly Dictionary<string, ConfigEntry<string>> recipeConfigs =
            new Dictionary<string, ConfigEntry<string>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Prefab names are checked ignoring case. These prefabs get the Banner comfort group and
        /// metal hammer sounds instead of wood ones.
        /// </summary>
        private static readonly HashSet<string> BannerPrefabs =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "RWG_Dragon_Banner",
                "RWG_Dutch_Banner",
                "RWG_Lion_King"
            };
        /// <summary>
        /// Cast to Piece.ComfortGroup in RegisterRelic, so all picture frames share one group and
        /// all non-banner trophies share another.
        /// </summary>
        private const int GalleryPictureComfortGroup = 71001;
        private const int GalleryTrophyComfortGroup = 71002;

        /// <summary>
        /// Repeated calls bind nothing new: the tab entry is bound only while it is null, and the
        /// recipe entries only while the dictionary is empty. With a null ConfigFile nothing is
        /// bound, and later lookups fall back to "Syrino" and the default recipes.
        /// </summary>
        public static void InitConfig(ConfigFile config)
        {
            if (config == null)
            {
                return;
            }

            if (customHammerTabConfig == null)
            {
                customHammerTabConfig = config.Bind(
                    "General",
                    "CustomHammerTab",
                    "Syrino",
                    "Hammer tab/category used by PrineLia pieces. Restart Valheim after changing this setting.");
            }

            if (recipeConfigs.Count > 0)
            {
                return;
            }

            foreach (RelicRegistration reg in AllRegistrations)
            {
                // Each default value is the requirements joined as Item:Amount with commas; for
                // RWG_Picture_03_A that is "RWc_Deer:2,RWc_Bear:2". A value already in the file
                // overrides this default.
                recipeConfigs[reg.PrefabName] = config.Bind(
                    "Recipes",
                    reg.PrefabName,
                    string.Join(",", Array.ConvertAll(
                        reg.Requirements,
                        requirement => $"{requirement.Item}:{requirement.Amount}")),
                    "Build recipe for this prefab. Format: ItemPrefab:Amount. Separate multiple requirements with commas, for example: RWc_Deer:1,Wood:5. Restart Valheim after changing this setting.");
            }

            // Writes the file so that every bound entry and its default appear in it.
            config.Save();
        }

        /// <summary>
        /// Walks AllRegistrations once, counting successes and failures. A failed entry is logged
        /// inside RegisterRelic and skipped without stopping the others.
        /// </summary>
        public static void RegisterAllRelics(AssetBundle bundle)
        {
            if (wasAlreadyRegistered)
            {
                return;
            }

            if (bundle == null)
            {
                Debug.LogError("[PrineLia] AssetBundle is null. Registration stopped.");
                return;
            }

            int registered = 0;
            int failed = 0;

            foreach (RelicRegistration reg in AllRegistrations)
            {
                if (RegisterRelic(bundle, reg))
                {
                    registered++;
                }
                else
                {
                    failed++;
                }
            }

            wasAlreadyRegistered = true;
            // With the 39 entries listed, a run where one prefab is missing logs "Registered 38/39
            // relics. Failed: 1."
            Debug.Log($"[PrineLia] Registered {registered}/{AllRegistrations.Count} relics. Failed: {failed}.");
        }

        /// <summary>
        /// Returns false only before AddPiece is reached: for a null bundle, an empty registration
        /// or a prefab missing from the bundle. In every other case the bundle prefab is modified
        /// in place and handed to Jotunn.
        /// </summary>
        private static bool RegisterRelic(AssetBundle bundle, RelicRegistration reg)
        {
            if (bundle == null)
            {
                return false;
            }

            if (reg == null || string.IsNullOrWhiteSpace(reg.PrefabName))
            {
                Debug.LogWarning("[PrineLia] Skipped a null or empty relic registration.");
                return false;
            }

            GameObject prefab = bundle.LoadAsset<GameObject>(reg.PrefabName);
            if (prefab == null)
            {
                Debug.LogWarning($"[PrineLia] Missing prefab in AssetBundle: {reg.PrefabName}");
                return false;
            }

            // Valheim identifies networked prefabs by their name, so the object name is set to
            // exactly the registration name.
            prefab.name = reg.PrefabName;

            ZNetView zNetView = prefab.GetComponent<ZNetView>();
            if (zNetView == null)
            {
                zNetView = prefab.AddComponent<ZNetView>();
            }

            // m_persistent keeps placed pieces saved with the world, and m_syncInitialScale sends
            // the placed scale to other clients.
            zNetView.m_persistent = true;
            zNetView.m_syncInitialScale = true;

            if (prefab.GetComponent<ZSyncTransform>() == null)
            {
                prefab.AddComponent<ZSyncTransform>();
            }

            // Components already on the bundle prefab are reused and only the fields below are
            // overwritten, so any other values set in the bundle survive.
            Piece piece = prefab.GetComponent<Piece>() ?? prefab.AddComponent<Piece>();
            piece.m_name = reg.DisplayName;
            piece.m_description = reg.Description;
            piece.m_groundOnly = false;

            // Banners are checked first because they also carry the trophy description; swapping
            // the order would put them in the trophy group. A description matching neither literal
            // exactly, with case, leaves comfort as the bundle prefab had it.
            if (BannerPrefabs.Contains(reg.PrefabName))
            {
                piece.m_comfort = 1;
                piece.m_comfortGroup = Piece.ComfortGroup.Banner;
            }
            else if (string.Equals(
                reg.Description,
                "A Syrino gallery trophy display.",
                StringComparison.Ordinal))
            {
                piece.m_comfort = 1;
                piece.m_comfortGroup = (Piece.ComfortGroup)GalleryTrophyComfortGroup;
            }
            else if (string.Equals(
                reg.Description,
                "A Syrino gallery picture frame.",
                StringComparison.Ordinal))
            {
                piece.m_comfort = 1;
                piece.m_comfortGroup = (Piece.ComfortGroup)GalleryPictureComfortGroup;
            }

            WearNTear wear = prefab.GetComponent<WearNTear>() ?? prefab.AddComponent<WearNTear>();
            // A health of one million makes the piece very hard to break by damage, while
            // WearNTear still handles support. m_noRoofWear stops wear when the piece is
            // uncovered, and m_supports lets other pieces rest on it.
            wear.m_health = 1000000f;
            wear.m_noRoofWear = true;
            wear.m_noSupportWear = false;
            wear.m_supports = true;

            ConfigurePlacementAndDestructionEffects(reg.PrefabName, piece, wear);
            ConfigureVanillaFragmentDestruction(prefab, wear);

            // The icon is a Sprite asset with the same name as the prefab. When that Sprite is
            // absent, the icon already on the bundle prefab's Piece is kept.
            Sprite icon = bundle.LoadAsset<Sprite>(reg.PrefabName);
            if (icon != null)
            {
                piece.m_icon = icon;
            }

            // Tab and recipe are read from config at this point, so config changes only take
            // effect when registration runs again after a restart.
            PieceConfig pConfig = new PieceConfig
            {
                PieceTable = "Hammer",
                Category = GetConfiguredCategory(),
                CraftingStation = "piece_workbench",
                Requirements = GetConfiguredRequirements(reg)
            };

            PieceManager.Instance.AddPiece(new CustomPiece(prefab, true, pConfig));
            return true;
        }

        /// <summary>
        /// Banners get the metal hammer sound for both placing and destroying; other pieces get the
        /// wood hammer sound when placed and the wood break sound when destroyed. Both sound
        /// variants are stripped first, so a bundle prefab that came with the other variant ends up
        /// with only one. Any prefab not found by name comes back null and is simply not added.
        /// </summary>
        private static void ConfigurePlacementAndDestructionEffects(string prefabName, Piece piece, WearNTear wear)
        {
            if (piece == null || wear == null)
            {
                return;
            }

            bool useMetalSound = !string.IsNullOrWhiteSpace(prefabName)
                && BannerPrefabs.Contains(prefabName);

            GameObject placeVfx = PrefabManager.Instance.GetPrefab("vfx_Place_wood");
            GameObject placeSfx = PrefabManager.Instance.GetPrefab(
                useMetalSound ? "sfx_build_hammer_metal" : "sfx_build_hammer_wood");
            GameObject destroyVfx = PrefabManager.Instance.GetPrefab("vfx_destroyed");
            GameObject destroySfx = PrefabManager.Instance.GetPrefab(
                useMetalSound ? "sfx_build_hammer_metal" : "sfx_wood_break");

            if (piece.m_placeEffect == null)
            {
                piece.m_placeEffect = new EffectList();
            }

            if (wear.m_destroyedEffect == null)
            {
                wear.m_destroyedEffect = new EffectList();
            }

            // Only the sound names are removed. The vfx entries are kept and deduplicated by name
            // in AddEffectIfMissing instead.
            RemoveEffectsByName(
                piece.m_placeEffect,
                "sfx_build_hammer_wood",
                "sfx_build_hammer_metal");
            RemoveEffectsByName(
                wear.m_destroyedEffect,
                "sfx_wood_break",
                "sfx_build_hammer_metal");

            AddEffectIfMissing(piece.m_placeEffect, placeVfx);
            AddEffectIfMissing(piece.m_placeEffect, placeSfx);
            AddEffectIfMissing(wear.m_destroyedEffect, destroyVfx);
            AddEffectIfMissing(wear.m_destroyedEffect, destroySfx);
        }

        /// <summary>
        /// Picks the child objects that break apart as fragments when the piece is destroyed.
        /// Candidates come first from roots the bundle already set, then from every direct child
        /// with a renderer anywhere under it. Only when both give nothing does it walk up from each
        /// renderer to that renderer's top-level child of the prefab. Fragments are always switched
        /// on, but the root list is replaced only when at least one candidate was found; otherwise
        /// the prefab's own setting stays.
        /// </summary>
        private static void ConfigureVanillaFragmentDestruction(GameObject prefab, WearNTear wear)
        {
            if (prefab == null || wear == null)
            {
                return;
            }

            List<GameObject> fragmentRoots = new List<GameObject>();

            if (wear.m_fragmentRoots != null)
            {
                foreach (GameObject candidate in wear.m_fragmentRoots)
                {
                    AddFragmentRootIfValid(prefab, fragmentRoots, candidate);
                }
            }

            // Iterating a Transform yields only its direct children, so deeper objects are reached
            // through their top-level ancestor.
            foreach (Transform child in prefab.transform)
            {
                if (child == null)
                {
                    continue;
                }

                GameObject childObject = child.gameObject;
                if (childObject.GetComponentInChildren<Renderer>(true) == null)
                {
                    continue;
                }

                AddFragmentRootIfValid(prefab, fragmentRoots, childObject);
            }

            if (fragmentRoots.Count == 0)
            {
                foreach (Renderer renderer in prefab.GetComponentsInChildren<Renderer>(true))
                {
                    if (renderer == null)
                    {
                        continue;
                    }

                    // Example: a renderer at Prefab/Frame/Glass climbs to Frame, whose parent is
                    // the prefab, so Frame is added. A renderer on the prefab root itself never
                    // matches, since the root's parent is not the prefab.
                    Transform featureRoot = renderer.transform;
                    while (featureRoot.parent != null && featureRoot.parent != prefab.transform)
                    {
                        featureRoot = featureRoot.parent;
                    }

                    if (featureRoot.parent == prefab.transform)
                    {
                        AddFragmentRootIfValid(prefab, fragmentRoots, featureRoot.gameObject);
                    }
                }
            }

            wear.m_autoCreateFragments = true;
            if (fragmentRoots.Count > 0)
            {
                wear.m_fragmentRoots = fragmentRoots.ToArray();
            }
        }

        /// <summary>
        /// Accepts a candidate only if it is a proper descendant of the prefab, has a renderer in
        /// its subtree (inactive ones included) and is not already listed. Anything else is ignored
        /// without a message.
        /// </summary>
        private static void AddFragmentRootIfValid(
            GameObject prefab,
            List<GameObject> roots,
            GameObject candidate)
        {
            if (prefab == null || roots == null || candidate == null || candidate == prefab)
            {
                return;
            }

            if (!candidate.transform.IsChildOf(prefab.transform))
            {
                return;
            }

            if (candidate.GetComponentInChildren<Renderer>(true) == null)
            {
                return;
            }

            if (!roots.Any(existing => existing == candidate))
            {
                roots.Add(candidate);
            }
        }

        /// <summary>
        /// Rebuilds the array without entries whose prefab name equals any of the given names,
        /// ignoring case. Null entries and entries with no prefab are kept.
        /// </summary>
        private static void RemoveEffectsByName(EffectList effectList, params string[] prefabNames)
        {
            if (effectList == null || effectList.m_effectPrefabs == null || prefabNames == null || prefabNames.Length == 0)
            {
                return;
            }

            effectList.m_effectPrefabs = effectList.m_effectPrefabs
                .Where(effect => effect == null || effect.m_prefab == null || !prefabNames.Any(name => string.Equals(effect.m_prefab.name, name, StringComparison.OrdinalIgnoreCase)))
                .ToArray();
        }

        /// <summary>
        /// Appends an enabled entry with variant -1 unless an entry with the same prefab name,
        /// ignoring case, already exists. A null effects array is treated as empty, and a null list
        /// or prefab adds nothing.
        /// </summary>
        private static void AddEffectIfMissing(EffectList effectList, GameObject effectPrefab)
        {
            if (effectList == null || effectPrefab == null)
            {
                return;
            }

            List<EffectList.EffectData> effects = (effectList.m_effectPrefabs ?? Array.Empty<EffectList.EffectData>()).ToList();
            if (effects.Any(effect => effect != null
                && effect.m_prefab != null
                && string.Equals(effect.m_prefab.name, effectPrefab.name, StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            effects.Add(new EffectList.EffectData
            {
                m_prefab = effectPrefab,
                m_enabled = true,
                m_variant = -1
            });
            effectList.m_effectPrefabs = effects.ToArray();
        }

        /// <summary>
        /// Parses the recipe string bound for this prefab. Entries are split on commas or
        /// semicolons, trimmed, and must be Item:Amount with a positive whole amount; bad entries
        /// are logged and skipped. If there is no config entry, the value is blank, or no valid
        /// entry remains, the default requirements are returned.
        /// </summary>
        private static RequirementConfig[] GetConfiguredRequirements(RelicRegistration reg)
        {
            if (reg == null || string.IsNullOrWhiteSpace(reg.PrefabName))
            {
                return reg?.Requirements;
            }

            if (!recipeConfigs.TryGetValue(reg.PrefabName, out ConfigEntry<string> recipeConfig)
                || recipeConfig == null)
            {
                return reg.Requirements;
            }

            string configuredRecipe = recipeConfig.Value;
            if (string.IsNullOrWhiteSpace(configuredRecipe))
            {
                Debug.LogWarning($"[PrineLia] Empty recipe config for {reg.PrefabName}. Using the default recipe.");
                return reg.Requirements;
            }

            List<RequirementConfig> requirements = new List<RequirementConfig>();
            foreach (string entry in configuredRecipe.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string trimmedEntry = entry.Trim();
                // IndexOf finds the first colon, so in "A:B:3" the item is "A" and "B:3" then
                // fails to parse as an amount.
                int separator = trimmedEntry.IndexOf(':');
                // Rejects a colon at the start or end, such as ":5" or "Wood:", and entries with
                // no colon, where IndexOf gives -1.
                if (separator <= 0 || separator >= trimmedEntry.Length - 1)
                {
                    Debug.LogWarning(
                        $"[PrineLia] Invalid recipe entry '{trimmedEntry}' for {reg.PrefabName}. Expected ItemPrefab:Amount.");
                    continue;
                }

                string itemPrefab = trimmedEntry.Substring(0, separator).Trim();
                string amountText = trimmedEntry.Substring(separator + 1).Trim();
                // Example: "Wood : 5; RWc_Deer:0" yields Wood with amount 5, and the second entry
                // is skipped because its amount is not above zero. Numbers too large for an int
                // also fail TryParse and are skipped.
                if (string.IsNullOrWhiteSpace(itemPrefab)
                    || !int.TryParse(amountText, out int amount)
                    || amount <= 0)
                {
                    Debug.LogWarning(
                        $"[PrineLia] Invalid recipe entry '{trimmedEntry}' for {reg.PrefabName}. Expected ItemPrefab:Amount with an amount greater than zero.");
                    continue;
                }

                // Amount per level 0 and recover true, the same as in the default recipes.
                requirements.Add(new RequirementConfig(itemPrefab, amount, 0, true));
            }

            if (requirements.Count == 0)
            {
                Debug.LogWarning($"[PrineLia] No valid configured requirements for {reg.PrefabName}. Using the default recipe.");
                return reg.Requirements;
            }

            return requirements.ToArray();
        }

        private static string GetConfiguredCategory()
        {
            string configuredCategory = customHammerTabConfig?.Value;
            // An empty or whitespace tab setting falls back to "Syrino". The value is trimmed so
            // that " Gallery " and "Gallery" name the same tab.
            return string.IsNullOrWhiteSpace(configuredCategory)
                ? "Syrino"
                : configuredCategory.Trim();
        }

        /// <summary>
        /// Awake uses this to create the hammer tab. It returns the same trimmed value that each
        /// piece's PieceConfig uses, so pieces land in the tab that was created.
        /// </summary>
        public static IEnumerable<string> GetAllCategories()
        {
            return new[] { GetConfiguredCategory() };
        }

        /// <summary>
        /// Pieces are added in the order listed here. InitConfig reads these entries to bind recipe
        /// settings and RegisterAllRelics reads them to build pieces, so an entry added after
        /// InitConfig ran gets no recipe config and uses its default. Two entries share the display
        /// name "Deer Trophy" but have distinct prefab names, and the prefab names are what key
        /// config and assets.
        /// </summary>
        public static readonly List<RelicRegistration> AllRegistrations = new List<RelicRegistration>
        {
            // Pictures
            new RelicRegistration("RWG_Picture1", "Picture 1", new[] { new RequirementConfig("RWc_Deer", 20, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture2", "Picture 2", new[] { new RequirementConfig("RWc_Deer", 20, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture3", "Picture 3", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture4", "Picture 4", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture5", "Picture 5", new[] { new RequirementConfig("RWc_Deer", 5, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Vikings", "Picture 6", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_01_A", "Picture 01 A", new[] { new RequirementConfig("RWc_Bear", 2, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_02_A", "Picture 02 A", new[] { new RequirementConfig("RWc_Bear", 1, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_03_A", "Picture 03 A", new[] { new RequirementConfig("RWc_Deer", 2, 0, true), new RequirementConfig("RWc_Bear", 2, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_04_A", "Picture 04 A", new[] { new RequirementConfig("RWc_Bear", 2, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_05_A", "Picture 05 A", new[] { new RequirementConfig("RWc_Bear", 3, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_06_A", "Picture 06 A", new[] { new RequirementConfig("RWc_Bear", 3, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_07_A", "Picture 07 A", new[] { new RequirementConfig("RWc_Bear", 4, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_08_A", "Picture 08 A", new[] { new RequirementConfig("RWc_Bear", 5, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_09_A", "Picture 09 A", new[] { new RequirementConfig("RWc_Bear", 3, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_10_A", "Picture 10 A", new[] { new RequirementConfig("RWc_Bear", 3, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_01_B", "Picture 01 B", new[] { new RequirementConfig("RWc_Deer", 10, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_02_B", "Picture 02 B", new[] { new RequirementConfig("RWc_Deer", 5, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_03_B", "Picture 03 B", new[] { new RequirementConfig("RWc_Deer", 12, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_04_B", "Picture 04 B", new[] { new RequirementConfig("RWc_Deer", 10, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_05_B", "Picture 05 B", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_06_B", "Picture 06 B", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_07_B", "Picture 07 B", new[] { new RequirementConfig("RWc_Deer", 20, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_08_B", "Picture 08 B", new[] { new RequirementConfig("RWc_Deer", 25, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_09_B", "Picture 09 B", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),
            new RelicRegistration("RWG_Picture_10_B", "Picture 10 B", new[] { new RequirementConfig("RWc_Deer", 15, 0, true) }, "A Syrino gallery picture frame."),

            // Trophies and banners
            new RelicRegistration("RWG_Apatosaurus", "Apatosaurus Trophy", new[] { new RequirementConfig("RWc_Wolf", 2, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_BearHead", "Bear Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_BoarHead", "Boar Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_DeerHead", "Deer Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_ElephantHead", "Elephant Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_HippoHead", "Hippo Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_LionHead", "Lion Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_Mamoth", "Mammoth Trophy", new[] { new RequirementConfig("RWc_Wolf", 3, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_RhinoHead", "Rhino Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_Trophy_Deer", "Deer Trophy", new[] { new RequirementConfig("RWc_Deer", 40, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_Dragon_Banner", "Banner of a Dragon", new[] { new RequirementConfig("RWc_Deer", 15, 0, true), new RequirementConfig("RWc_Bear", 5, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_Dutch_Banner", "Banner of Kings", new[] { new RequirementConfig("RWc_Deer", 15, 0, true), new RequirementConfig("RWc_Bear", 5, 0, true) }, "A Syrino gallery trophy display."),
            new RelicRegistration("RWG_Lion_King", "Banner of Lions", new[] { new RequirementConfig("RWc_Deer", 15, 0, true), new RequirementConfig("RWc_Bear", 5, 0, true) }, "A Syrino gallery trophy display."),
        };
    }
}
