using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

namespace PrineLia.Tests
{
    /// <summary>
    /// The rules that need a bundle of the test's own: the gallery's placeholder less RWG_Picture5,
    /// with a banner that comes with effects and fragment roots of its own. Registration happens once a
    /// process, so this test assembly's Main registers it in a fresh process and prints the banner.
    /// </summary>
    public class BundleRuleTests
    {
        private static readonly Lazy<string[]> Output = new Lazy<string[]>(
            () => Game.Run("PrineLia.Tests", AppContext.BaseDirectory).Split('\n'));

        private static void Main()
        {
            Assembly plugin = typeof(RelicRegistrar).Assembly;
            string gallery = new StreamReader(plugin.GetManifestResourceStream(plugin.GetManifestResourceNames().Single())).ReadToEnd();
            AssetBundle bundle = AssetBundle.LoadFromMemory(Encoding.UTF8.GetBytes(
                string.Join("\n", gallery.Split('\n').Where(line => !line.Contains(" RWG_Picture5")))
                + "\nGameObject RWG_Dragon_Banner/Bare\nGameObject RWG_Dragon_Banner/Frame\nGameObject RWG_Dragon_Banner/Frame/Mesh Renderer\n"));
            GameObject banner = bundle.LoadAsset<GameObject>("RWG_Dragon_Banner");
            GameObject[] children = banner.transform.Cast<Transform>().Select(child => child.gameObject).ToArray();
            Piece piece = banner.AddComponent<Piece>();
            piece.m_placeEffect = Effects("sfx_build_hammer_wood", "vfx_Place_wood");
            WearNTear wear = banner.AddComponent<WearNTear>();
            wear.m_destroyedEffect = Effects("sfx_build_hammer_metal");
            // Mesh lies beneath Frame, Bare has no renderer, Elsewhere is no child, Blank comes twice.
            wear.m_fragmentRoots = new[] { children[2].transform.Cast<Transform>().Single().gameObject, children[1], new GameObject("Elsewhere"), children[0] };

            Game.AddPrefabs();
            RelicRegistrar.RegisterAllRelics(bundle);
            Console.WriteLine("place " + Game.EffectNames(piece.m_placeEffect));
            Console.WriteLine("destroyed " + Game.EffectNames(wear.m_destroyedEffect));
            Console.WriteLine("fragment roots " + string.Join(",", wear.m_fragmentRoots.Select(root => root.name)));
        }

        private static EffectList Effects(params string[] names)
        {
            return new EffectList { m_effectPrefabs = names.Select(name => new EffectList.EffectData { m_prefab = new GameObject(name) }).ToArray() };
        }

        [Fact]
        public void AMissingPrefabIsLoggedAndCountedAsFailedWhileTheOthersRegister()
        {
            Assert.Contains("Warning: [PrineLia] Missing prefab in AssetBundle: RWG_Picture5", Output.Value);
            Assert.Contains("[PrineLia] Registered 38/39 relics. Failed: 1.", Output.Value);
        }

        [Fact]
        public void ASoundThePrefabHadIsReplacedNeverDoubled()
        {
            Assert.Contains("place vfx_Place_wood,sfx_build_hammer_metal", Output.Value);
            Assert.Contains("destroyed vfx_destroyed,sfx_build_hammer_metal", Output.Value);
        }

        [Fact]
        public void PresetFragmentRootsStayOnlyWhileChildrenWithARenderer()
        {
            Assert.Contains("fragment roots Mesh,Blank,Frame", Output.Value);
        }
    }
}
