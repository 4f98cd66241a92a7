using System.Diagnostics;
using System.IO;
using System.Linq;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace PrineLia.Tests
{
    /// <summary>The game's part that the tests play, and fresh processes for what happens once a process.</summary>
    internal static class Game
    {
        public static readonly string[] Banners = { "RWG_Dragon_Banner", "RWG_Dutch_Banner", "RWG_Lion_King" };

        public static void AddPrefabs()
        {
            foreach (string name in new[] { "vfx_Place_wood", "sfx_build_hammer_wood", "sfx_build_hammer_metal", "vfx_destroyed", "sfx_wood_break" })
            {
                PrefabManager.Instance.AddPrefab(new GameObject(name));
            }
        }

        public static string EffectNames(EffectList effects)
        {
            return string.Join(",", effects.m_effectPrefabs.Select(effect => effect.m_prefab.name));
        }

        /// <summary>Runs an assembly of the test's output folder in a fresh process, in the given folder.</summary>
        public static string Run(string assemblyName, string folder)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true };
            start.ArgumentList.Add("exec");
            start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, assemblyName + ".dll"));
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, output);
                return output;
            }
        }
    }
}
