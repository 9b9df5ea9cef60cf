// Stand-in for Unity's scene components the UI scripts only hold or query: Camera, Collider2D/PolygonCollider2D (no physics) and ParticleSystem (play state only).
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled camera tagged "MainCamera", as Unity.</summary>
        public static Camera main
        {
            get
            {
                foreach (var r in EngineHost.roots.ToArray())
                {
                    foreach (var c in r.GetComponentsInChildren<Camera>())
                    {
                        if (c.CompareTag("MainCamera") && c.isActiveAndEnabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>Nothing is laid out, so every point counts as inside.</summary>
        public bool OverlapPoint(Vector2 point) => true;
    }

    public sealed class PolygonCollider2D : Collider2D { }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        /// <summary>No particles live, so stopping is immediate and OnParticleSystemStopped goes to the object's scripts (as with stop action Callback).</summary>
        public void Stop() => Stop(true);
        public void Stop(bool withChildren)
        {
            if (!isPlaying)
            {
                return;
            }
            isPlaying = false;
            foreach (var c in gameObject.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Messages.Send(mb, "OnParticleSystemStopped");
                }
            }
        }
        public void Clear() { }
        public void Clear(bool withChildren) { }
    }
}
