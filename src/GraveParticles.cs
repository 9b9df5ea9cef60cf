/*
 * Holds an inspector-assigned list of particle systems and has no behaviour of its own.
 */
using UnityEngine;

public class GraveParticles : MonoBehaviour
{
    public UnityEngine.ParticleSystem[] ParticlesThatNeedSortOrders;
}
