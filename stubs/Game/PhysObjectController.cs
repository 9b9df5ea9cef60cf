// Stand-in for the physics objects manager (pickups and drops): records each spawn as an object under LevelController.physObjectsGroup; no physics, nothing expires.
using System.Collections.Generic;
using UnityEngine;

public class PhysObjectController : MonoBehaviour
{
    public class SpawnedObject
    {
        public Vector2 Position;
        public int Type;
        public object Source;
        public float LifeTime;
        public bool Flag;
        public int Extra;
        public GameObject TheObject;
    }

    public List<SpawnedObject> Spawned = new List<SpawnedObject>();

    void Awake()
    {
        Globals.PhysObjectController = this;
    }

    public void SpawnObject(Vector2 pos, int type, object source, float lifeTime, bool flag, int extra)
    {
        GameObject go = new GameObject("PhysObject_" + type);
        go.transform.SetParent(Globals.LevelController.physObjectsGroup.transform, false);
        go.transform.position = pos;
        Spawned.Add(new SpawnedObject { Position = pos, Type = type, Source = source, LifeTime = lifeTime, Flag = flag, Extra = extra, TheObject = go });
    }
}
