using UnityEngine;

/// <summary>
/// Loads prefabs from Resources and instantiates them in the scene.
/// </summary>
public class AssetManager
{
    public static GameObject Instantiate(string path, GameObject parent)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        return GameObject.Instantiate(prefab, parent.transform);
    }
}
