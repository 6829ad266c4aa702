// Stand-in for Unity's Resources and TextAsset: text assets read from the Resources folder beside the running program.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The text asset at path (no extension) under Resources/ in the program's folder; null when missing.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file))
                return null;
            return (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }
}
