// Stand-in for the token pickup effect: holds the flag that LastTokenParticles sets when its particles stop.
using UnityEngine;

public class PickupTokenEffect : MonoBehaviour
{
    public bool ParticlesFinished;
}
