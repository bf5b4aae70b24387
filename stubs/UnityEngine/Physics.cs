// Stands in for the Unity engine: colliders and particle systems; they hold values, nothing is simulated.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class ParticleSystem : Component
    {
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { SetPlaying(withChildren, true); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { SetPlaying(withChildren, false); }
        /// <summary>
        /// Empty here; Unity's Clear removes every live particle, and this stub simulates none.
        /// </summary>
        public void Clear() { }

        void SetPlaying(bool withChildren, bool on)
        {
            if (!withChildren) { isPlaying = on; return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.isPlaying = on;
        }
    }
}
