// Stand-in for Unity's Application: the folder for the program's user data on this machine.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The running program's folder in this user's local data, created when missing.</summary>
        public static string persistentDataPath
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (root == "")
                    root = Path.GetTempPath();
                string path = Path.Combine(root, Assembly.GetEntryAssembly()?.GetName().Name ?? "Unity");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
