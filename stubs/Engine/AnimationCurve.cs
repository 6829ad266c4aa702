// Stand-in for Unity's AnimationCurve and Keyframe: Hermite interpolation between keys with their tangents, clamped outside them.
namespace UnityEngine
{
    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }

        /// <summary>A key with flat tangents.</summary>
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    public class AnimationCurve
    {
        private readonly Keyframe[] keyframes;

        public AnimationCurve(params Keyframe[] keys)
        {
            keyframes = (Keyframe[])keys.Clone();
        }

        /// <summary>A straight line: both tangents are the slope.</summary>
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }

        /// <summary>Before the first key its value, after the last key its value; 0 without keys.</summary>
        public float Evaluate(float time)
        {
            if (keyframes.Length == 0)
                return 0f;
            if (time <= keyframes[0].time)
                return keyframes[0].value;
            var last = keyframes[keyframes.Length - 1];
            if (time >= last.time)
                return last.value;

            int next = 1;
            while (keyframes[next].time < time)
                next++;
            var k0 = keyframes[next - 1];
            var k1 = keyframes[next];
            float dt = k1.time - k0.time;
            float s = (time - k0.time) / dt;
            float s2 = s * s;
            float s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * k0.outTangent * dt
                + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * k1.inTangent * dt;
        }
    }
}
