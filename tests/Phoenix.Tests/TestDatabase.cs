using System;
using System.IO;
using System.Reflection;

// Les options de Phoenix et la base sont uniques dans le programme : les tests passent l'un après l'autre
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Phoenix.Tests
{
    /// <summary>
    /// La base des tests : une copie neuve de bin/GestionPatient.mdb (créée par la construction) dans le dossier temporaire.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// A static constructor runs before UseFreshCopy, so the registry is redirected before
        /// anything reads it. The folder is deleted so each run starts with an empty registry.
        /// </summary>
        static TestDatabase()
        {
            // Le registre de Mono (HKCU\Software\Phoenix, où se lit le chemin des options) des tests n'est pas celui de l'utilisateur
            string registry = Path.Combine(Path.GetTempPath(), "phoenix-tests-registry");
            if (Directory.Exists(registry))
                Directory.Delete(registry, true);
            // The type exists only on Mono. On other runtimes it is null, and the user's registry
            // stays in use.
            Type keyHandler = typeof(Microsoft.Win32.Registry).Assembly.GetType("Microsoft.Win32.KeyHandler");
            if (keyHandler != null)
                keyHandler.GetField("user_store", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, registry);
        }

        /// <summary>
        /// Une copie neuve, devenue la base des options : celle que prennent les managers et les fenêtres
        /// </summary>
        public static string UseFreshCopy()
        {
            string path = FreshCopy();
            // The managers and forms take their database from the options, so this makes them use
            // the copy.
            PhoenixDLL.Class.Options.Instance.Path = path;
            return path;
        }

        public static string FreshCopy()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // This climbs from the test binaries to the folder holding Phoenix.sln. With no such
            // folder, dir ends up null and this throws.
            while (!File.Exists(Path.Combine(dir.FullName, "Phoenix.sln")))
                dir = dir.Parent;

            // The Guid makes each copy unique, so copies never overwrite one another.
            string path = Path.Combine(Path.GetTempPath(), "GestionPatient-" + Guid.NewGuid() + ".mdb");
            File.Copy(Path.Combine(dir.FullName, "bin", "GestionPatient.mdb"), path);
            return path;
        }
    }
}
