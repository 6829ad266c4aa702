// Stand-in for Unity's QualitySettings: the current quality level, which the host starts at 2 in each scene.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int level;

        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index) => level = index;

        internal static void Reset() => level = 2;
    }
}
