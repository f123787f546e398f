using System;
using System.IO;

namespace Phoenix.Tests
{
    /// <summary>
    /// La base des tests : une copie neuve de bin/GestionPatient.mdb (créée par la construction) dans le dossier temporaire.
    /// </summary>
    public static class TestDatabase
    {
        public static string FreshCopy()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Phoenix.sln")))
                dir = dir.Parent;

            string path = Path.Combine(Path.GetTempPath(), "GestionPatient-" + Guid.NewGuid() + ".mdb");
            File.Copy(Path.Combine(dir.FullName, "bin", "GestionPatient.mdb"), path);
            return path;
        }
    }
}
