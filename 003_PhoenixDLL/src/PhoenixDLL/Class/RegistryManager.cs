/*
 * Keeps three values under HKEY_CURRENT_USER\Software\Phoenix: the application folder ("Path"),
 * the database path taken from Options ("DataBase"), and the location of Options.srz ("Options").
 * A static key handle is opened, or created, on first use of the class and shared by the other
 * members. ProcessRegistry writes Path before Options because ResetOptions builds its value from
 * the Path just stored. Option opens its own handle and fills in missing entries with defaults, so
 * it also works on a first run.
 */
using System;
using Microsoft.Win32;
using Utils.Misc;
using System.Windows.Forms;

namespace PhoenixDLL.Class
{
    public static class RegistryManager
    {
        #region Constante
        private static readonly string RegistryPath = @"Software\Phoenix\";
        /// <summary>
        /// CreateSubKey opens the key if it exists and creates it otherwise, so this never yields
        /// null.
        /// </summary>
        private static RegistryKey RKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default);
        #endregion

        #region Methodes privées
        private static void ResetPath()
        {
            RKey.SetValue("Path", Utils.Misc.ApplicationPath.CommandPath);
        }
        private static void ResetDataBase()
        {
            try
            {
                // Closes the shared handle and replaces it. Every later use of RKey, including
                // ResetOptions in ProcessRegistry, works on the new handle.
                RKey.Close();
                RKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default);
                string PathDB = PhoenixDLL.Class.Options.Instance.Path;
                RKey.SetValue("DataBase", PathDB);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so callers see the original exception.
                throw;
            }
        }
        private static void ResetOptions()
        {
            // Reads Path back from the registry, which is why ProcessRegistry calls ResetPath
            // first.
            RKey.SetValue("Options", System.IO.Path.Combine(Path, "Options.srz"));
        }
        #endregion

        #region Methodes publiques
        /// <summary>
        /// Mets a jour les variables dans le registre de l'application
        /// </summary>
        public static void ProcessRegistry()
        {
            ResetPath();
            ResetDataBase();
            ResetOptions();
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Retourne le chemin d'accés a la base de données
        /// </summary>
        public static string DataBase
        {
            get
            {
                return PhoenixDLL.Class.Options.Instance.Path;
            }
        }
        /// <summary>
        /// Retourne le chemin d'accés aux ressources de l'application
        /// </summary>
        public static string Path
        {
            get
            {
                try
                {
                    // A missing value comes back as null rather than an empty string. Only an
                    // exception leads to the empty string below.
                    return (string)(RKey.GetValue("Path"));
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Retourne le chemin vers le fichier Options.srz ou crée l'entrée de registre si elle n'existe pas
        /// </summary>
        public static string Option
        {
            get
            {
                // Opened writable so that missing entries can be written in place.
                RegistryKey Subkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                if (Subkey == null) // Root Phoenix
                {
                    Subkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default);
                    string path = System.IO.Path.Combine(ApplicationPath.CommandPath, "Options.srz");
                    Subkey.SetValue("Options", System.IO.Path.Combine(ApplicationPath.CommandPath, "Options.srz"));
                    // On first run the Options value is written through this local handle.
                    // DataBase and Path go through the shared RKey, which ResetDataBase reopens
                    // first.
                    ResetDataBase();
                    ResetPath();
                    return path;
                }
                else
                {
                    string path = (string)Subkey.GetValue("Options");
                    // The key exists but the Options value does not, so the default path next to
                    // the application is stored and returned.
                    if (path == null)
                    {
                        Subkey.SetValue("Options", System.IO.Path.Combine(ApplicationPath.CommandPath, "Options.srz"));
                        path = System.IO.Path.Combine(ApplicationPath.CommandPath, "Options.srz");
                    }
                    return path;
                }

            }
        }
        #endregion
    }
}
