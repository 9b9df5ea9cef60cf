// Stand-in for the physics objects manager (pickups and drops): makes an object for each spawn under LevelController.physObjectsGroup; no physics, nothing expires.
using UnityEngine;

public class PhysObjectController : MonoBehaviour
{
    void Awake()
    {
        Globals.PhysObjectController = this;
    }

    public void SpawnObject(Vector2 pos, int type, object source, float lifeTime, bool flag, int extra)
    {
        GameObject go = new GameObject("PhysObject_" + type);
        go.transform.SetParent(Globals.LevelController.physObjectsGroup.transform, false);
        go.transform.position = pos;
    }
}
