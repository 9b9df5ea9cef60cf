/*
 * Sets ParticlesFinished on the linked PickupTokenEffect when Unity reports that this object's
 * particle system has stopped.
 */
using UnityEngine;

public class LastTokenParticles : MonoBehaviour
{
    public PickupTokenEffect TheMainGO;

    private void OnParticleSystemStopped()
    {
        TheMainGO.ParticlesFinished = true;
    }
}
