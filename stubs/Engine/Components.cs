// Stand-in for Unity's scene components the UI scripts only hold or query: Camera, Collider2D/PolygonCollider2D (no physics) and ParticleSystem.
namespace UnityEngine
{
    public sealed class Camera : Behaviour { }

    public class Collider2D : Behaviour
    {
        /// <summary>Nothing is laid out, so every point counts as inside.</summary>
        public bool OverlapPoint(Vector2 point) => true;
    }

    public sealed class PolygonCollider2D : Collider2D { }

    public sealed class ParticleSystem : Component { }
}
