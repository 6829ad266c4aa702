// Stand-in for Unity's ParticleSystem: it only knows whether it plays; no particles are simulated.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
