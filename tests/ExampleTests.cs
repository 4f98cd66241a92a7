/*
 * Runs the example host twice in a fresh game folder and checks what the second run prints. The
 * first run writes Syrino.RelicsGallery.cfg, and the test swaps chosen text in that file. The
 * second run then prints each hammer piece as " | "-separated fields, so a test can read a relic's
 * recipe or tab as the second run loaded it. Each test asks for its own fresh process because the
 * plug-in registers and binds its recipes once per process.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace PrineLia.Tests
{
    /// <summary>
    /// The example, the host's part, started in a game folder of its own: a fresh process each time,
    /// since the plug-in registers once a process and binds its recipes once.
    /// </summary>
    public class ExampleTests
    {
        /// <summary>Starts the game once, edits the config that it wrote, and gives what the next start prints.</summary>
        private static string[] StartAfterEdits(params (string From, string To)[] edits)
        {
            // Each call gets a new temporary folder, so one test's edited config never reaches
            // another test's runs.
            string folder = Directory.CreateTempSubdirectory().FullName;
            Game.Run("Example", folder);
            string path = Path.Combine(folder, "BepInEx", "config", "Syrino.RelicsGallery.cfg");
            string text = File.ReadAllText(path);
            foreach ((string from, string to) in edits)
            {
                // The default text must be present before it is replaced, so a default that no
                // longer matches fails here instead of leaving the file unchanged and passing by
                // chance.
                Assert.Contains(from, text);
                text = text.Replace(from, to);
            }

            File.WriteAllText(path, text);
            return Game.Run("Example", folder).Split('\n');
        }

        private static string Recipe(string[] output, string prefab)
        {
            // Fields are name, display name, tab, station and requirements, so index 4 is the
            // recipe: "RWG_Picture_03_A | … | Syrino | piece_workbench | Wood:7 | …" gives
            // "Wood:7". Single also demands exactly one line per prefab.
            return output.Single(line => line.StartsWith(prefab + " | ")).Split(" | ")[4];
        }

        [Fact]
        public void AnEditedRecipeIsUsed()
        {
            string[] output = StartAfterEdits(("RWG_Picture_03_A = RWc_Deer:2,RWc_Bear:2", "RWG_Picture_03_A = Wood:7"));
            Assert.Equal("Wood:7", Recipe(output, "RWG_Picture_03_A"));
            // A key that was not edited keeps its default, so editing one recipe leaves the others
            // alone.
            Assert.Equal("RWc_Bear:1", Recipe(output, "RWG_Picture_02_A"));
        }

        [Fact]
        public void AnEditedTabIsUsed()
        {
            string[] output = StartAfterEdits(("CustomHammerTab = Syrino", "CustomHammerTab = Gallery"));
            Assert.Contains("Hammer tabs: Gallery", output);
            // Every one of the 39 hammer lines must carry the edited tab next to the workbench
            // station.
            Assert.Equal(39, output.Count(line => line.Contains(" | Gallery | piece_workbench | ")));
        }

        [Fact]
        public void ABlankTabFallsBackToSyrino()
        {
            // The replacement value is two spaces, which the config reader trims to an empty
            // string.
            string[] output = StartAfterEdits(("CustomHammerTab = Syrino", "CustomHammerTab =  "));
            Assert.Contains("Hammer tabs: Syrino", output);
            Assert.Equal(39, output.Count(line => line.Contains(" | Syrino | piece_workbench | ")));
        }

        [Fact]
        public void RecipeTextKeepsTheValidEntriesElseTheBuiltInRecipe()
        {
            // Two relics mix bad entries with good ones, and two have no valid entry at all.
            // Picture1 uses both ';' and ',' with empty slots and still gives Wood:5,Stone:2. For
            // Picture2 only " Bronze : 3 " survives, once trimmed. Picture3, which is empty, and
            // Picture4, which holds nothing valid, both fall back to their built-in RWc_Deer:15.
            string[] output = StartAfterEdits(
                ("RWG_Picture1 = RWc_Deer:20", "RWG_Picture1 = Wood:5;;Stone:2,"),
                ("RWG_Picture2 = RWc_Deer:20", "RWG_Picture2 = :5,Wood:,Stone:x,Flint:0,Resin:-1, Bronze : 3 "),
                ("RWG_Picture3 = RWc_Deer:15", "RWG_Picture3 = "),
                ("RWG_Picture4 = RWc_Deer:15", "RWG_Picture4 = :5;Stone:x,Wood"));
            Assert.Equal("Wood:5,Stone:2", Recipe(output, "RWG_Picture1"));
            Assert.Equal("Bronze:3", Recipe(output, "RWG_Picture2"));
            Assert.Equal("RWc_Deer:15", Recipe(output, "RWG_Picture3"));
            Assert.Equal("RWc_Deer:15", Recipe(output, "RWG_Picture4"));
            // Only the warning for a zero amount is checked; the other rejected entries may log or
            // not.
            Assert.Contains("Warning: [PrineLia] Invalid recipe entry 'Flint:0' for RWG_Picture2. Expected ItemPrefab:Amount with an amount greater than zero.", output);
        }
    }
}
