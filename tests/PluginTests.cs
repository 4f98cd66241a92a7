/*
 * Builds one started game per process and checks the hammer pieces it left in Jotunn's managers.
 * The StartedGame fixture is created once and shared by every PluginTests test through
 * IClassFixture. It starts the plug-in, records the config file and tabs, and unloads it before
 * the game's prefabs arrive. It then starts a second instance, changes the tab in memory and
 * raises the prefab event again. The tests then read the static PieceManager state that this
 * sequence leaves behind.
 */
using System.IO;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace PrineLia.Tests
{
    /// <summary>
    /// The plug-in as the game joins it, once for this process: a first start in an empty game folder
    /// that is unloaded before the game's prefabs are in, then a second start that registers them,
    /// after its tab was set to " Gallery " while the game ran.
    /// </summary>
    public class StartedGame
    {
        public StartedGame()
        {
            // The plug-in's config path is built from the current directory, so an empty temporary
            // folder means the first start finds no config file.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            GameObject manager = new GameObject("BepInEx_Manager");
            PrineLia firstStart = manager.AddComponent<PrineLia>();
            // The file is read straight after AddComponent, so it must already have been written
            // during Awake.
            ConfigText = File.ReadAllText("BepInEx/config/Syrino.RelicsGallery.cfg");
            TabsAtStart = PieceManager.Instance.Categories.ToArray();
            // Destroy detaches the component and calls its OnDestroy before any prefab event is
            // raised.
            Object.Destroy(firstStart);
            Game.AddPrefabs();
            PrefabManager.RaisePrefabsRegistered();
            // The count is taken before the second start exists, so any piece counted here came
            // from the unloaded first start.
            PiecesAfterUnload = PieceManager.Instance.Pieces.Count;

            manager.AddComponent<PrineLia>();
            // Binding a key that is already bound returns the existing entry, so this sets the
            // first start's tab in memory and ignores the "" default. The file still says Syrino.
            firstStart.Config.Bind("General", "CustomHammerTab", "", "").Value = " Gallery ";
            // Raising the event a second time lets the second start register with the prefabs that
            // are now present.
            PrefabManager.RaisePrefabsRegistered();
        }

        public string ConfigText { get; }

        public string[] TabsAtStart { get; }

        public int PiecesAfterUnload { get; }
    }

    public class PluginTests : IClassFixture<StartedGame>
    {
        private readonly StartedGame game;

        public PluginTests(StartedGame game)
        {
            this.game = game;
        }

        /// <summary>
        /// Each test takes a copy of the shared list, in the order the pieces were added.
        /// </summary>
        private static CustomPiece[] Pieces
        {
            get { return PieceManager.Instance.Pieces.ToArray(); }
        }

        [Fact]
        public void FirstStartWritesTheConfigAndAddsTheTab()
        {
            Assert.Contains("[General]", game.ConfigText);
            Assert.Contains("CustomHammerTab = Syrino", game.ConfigText);
            Assert.Contains("[Recipes]", game.ConfigText);
            foreach (RelicRegistration reg in RelicRegistrar.AllRegistrations)
            {
                // The trailing newline pins the end of the value, so a longer written value such
                // as RWc_Deer:20 cannot pass for RWc_Deer:2.
                Assert.Contains(
                    $"{reg.PrefabName} = {string.Join(",", reg.Requirements.Select(requirement => $"{requirement.Item}:{requirement.Amount}"))}\n",
                    game.ConfigText);
            }

            // At the first start only the default tab exists, and it appears once.
            Assert.Equal(new[] { "Syrino" }, game.TabsAtStart);
        }

        [Fact]
        public void RegistrationPutsTheRelicsInTheHammer()
        {
            // One piece per registration, in the same order, is what lets Zip pair each
            // registration with its piece.
            Assert.Equal(RelicRegistrar.AllRegistrations.Select(reg => reg.PrefabName), Pieces.Select(custom => custom.PiecePrefab.name));
            foreach ((RelicRegistration reg, CustomPiece custom) in RelicRegistrar.AllRegistrations.Zip(Pieces))
            {
                GameObject prefab = custom.PiecePrefab;
                Piece piece = prefab.GetComponent<Piece>();
                Assert.Equal("Hammer", custom.PieceConfig.PieceTable);
                Assert.Equal("piece_workbench", custom.PieceConfig.CraftingStation);
                Assert.Equal(reg.DisplayName, piece.m_name);
                Assert.Equal(reg.Description, piece.m_description);
                Assert.Equal(reg.PrefabName, piece.m_icon.name);
                Assert.True(prefab.GetComponent<ZNetView>().m_persistent);
                Assert.True(prefab.GetComponent<ZNetView>().m_syncInitialScale);
                Assert.NotNull(prefab.GetComponent<ZSyncTransform>());
                WearNTear wear = prefab.GetComponent<WearNTear>();
                Assert.Equal(1000000f, wear.m_health);
                Assert.True(wear.m_noRoofWear);
                Assert.True(wear.m_supports);
            }
        }

        [Fact]
        public void BannersSoundOfMetalAndTheRestOfWood()
        {
            foreach (CustomPiece custom in Pieces)
            {
                // The three banner names are the only pieces expected to sound of metal; every
                // other piece sounds of wood.
                bool banner = Game.Banners.Contains(custom.PiecePrefab.name);
                Assert.Equal(
                    banner ? "vfx_Place_wood,sfx_build_hammer_metal" : "vfx_Place_wood,sfx_build_hammer_wood",
                    Game.EffectNames(custom.PiecePrefab.GetComponent<Piece>().m_placeEffect));
                Assert.Equal(
                    banner ? "vfx_destroyed,sfx_build_hammer_metal" : "vfx_destroyed,sfx_wood_break",
                    Game.EffectNames(custom.PiecePrefab.GetComponent<WearNTear>().m_destroyedEffect));
            }
        }

        [Fact]
        public void EachChildWithARendererBecomesAFragmentRoot()
        {
            foreach (CustomPiece custom in Pieces)
            {
                WearNTear wear = custom.PiecePrefab.GetComponent<WearNTear>();
                Assert.True(wear.m_autoCreateFragments);
                // The roots must equal the prefab's direct children, in order and with nothing
                // more.
                Assert.Equal(custom.PiecePrefab.transform.Cast<Transform>().Select(child => child.gameObject), wear.m_fragmentRoots);
            }
        }

        [Fact]
        public void APlugInUnloadedBeforeThePrefabsAreInRegistersNothing()
        {
            // A plug-in destroyed before the prefab event must leave no pieces behind when the
            // event later fires.
            Assert.Equal(0, game.PiecesAfterUnload);
        }

        [Fact]
        public void TheTabIsTrimmed()
        {
            // The value " Gallery " set in memory must arrive as "Gallery" on every piece.
            Assert.All(Pieces, custom => Assert.Equal("Gallery", custom.PieceConfig.Category));
        }

        [Fact]
        public void PicturesTrophiesAndBannersEachHaveAComfortGroup()
        {
            // Banners are grouped by name and every other piece by its description, so pictures
            // and trophies are split by the description each kind shares. Every group must then
            // hold a single comfort group, with three groups that are distinct and never None.
            ILookup<string, Piece> pieces = Pieces.ToLookup(
                custom => Game.Banners.Contains(custom.PiecePrefab.name) ? "banner" : custom.PiecePrefab.GetComponent<Piece>().m_description,
                custom => custom.PiecePrefab.GetComponent<Piece>());
            Piece.ComfortGroup[] groups = pieces.Select(kind => Assert.Single(kind.Select(piece => piece.m_comfortGroup).Distinct())).ToArray();
            Assert.Equal(3, groups.Length);
            Assert.Equal(3, groups.Distinct().Count());
            Assert.DoesNotContain(Piece.ComfortGroup.None, groups);
            Assert.Equal(Piece.ComfortGroup.Banner, pieces["banner"].First().m_comfortGroup);
            // Every piece gives a comfort of 1, whatever its group.
            Assert.All(Pieces, custom => Assert.Equal(1, custom.PiecePrefab.GetComponent<Piece>().m_comfort));
        }
    }
}
