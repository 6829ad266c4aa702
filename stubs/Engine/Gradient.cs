// Stand-in for Unity's Gradient: colour and alpha keys blended linearly by time.
namespace UnityEngine
{
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public class Gradient
    {
        // A new gradient is white: white colour keys and alpha 1 at times 0 and 1, as in Unity.
        private GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        private GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        /// <summary>The keys in order of time.</summary>
        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        /// <summary>The colour at time: the nearest key outside the keys' range, else blended between the two around it.</summary>
        public Color Evaluate(float time)
        {
            int c = Segment(colorKeys.Length, i => colorKeys[i].time, time, out float tc);
            int a = Segment(alphaKeys.Length, i => alphaKeys[i].time, time, out float ta);
            Color from = colorKeys[c == 0 ? 0 : c - 1].color, to = colorKeys[c].color;
            float fromAlpha = alphaKeys[a == 0 ? 0 : a - 1].alpha;
            return new Color(from.r + (to.r - from.r) * tc, from.g + (to.g - from.g) * tc, from.b + (to.b - from.b) * tc,
                fromAlpha + (alphaKeys[a].alpha - fromAlpha) * ta);
        }

        /// <summary>The first key at or after time (or the last key), and how far time is from the key before it.</summary>
        private static int Segment(int count, System.Func<int, float> keyTime, float time, out float t)
        {
            int i = 0;
            while (i < count - 1 && keyTime(i) < time)
                i++;
            t = i == 0 || time >= keyTime(i) ? 1f : (time - keyTime(i - 1)) / (keyTime(i) - keyTime(i - 1));
            return i;
        }
    }
}
