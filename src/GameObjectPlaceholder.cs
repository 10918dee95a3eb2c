using UnityEngine;

/// <summary>
/// Object placeholder -- replaces itself with the specified prefab when the game starts.
/// </summary>

public class GameObjectPlaceholder : MonoBehaviour
{
    /// <summary>
    /// Prefab object to replace itself with. Should NOT be part of the scene.
    /// </summary>

    public GameObject prefab;
    private bool isReplaced;
    /// <summary>
    /// The newly spawned object.
    /// </summary>

    public GameObject spawnedObj { get; private set; }

    /// <summary>
    /// Helper function that immediately replaces the specified object.
    /// </summary>
    static public GameObject Replace(Transform tm)
    {
        return Replace(tm.gameObject);
    }

    /// <summary>
    /// Helper function that immediately replaces the specified object.
    /// </summary>

    static public GameObject Replace(GameObject obj)
    {
        GameObjectPlaceholder placeholder = obj.GetComponent<GameObjectPlaceholder>();
        if (placeholder != null)
        {
            // An inactive placeholder has not run Awake yet, so activating it triggers the swap;
            // the spawned object then takes back the placeholder's original active state.
            bool actived = NGUITools.GetActive(obj);
            if (actived)
                placeholder.Replace();          
            else
                NGUITools.SetActive(obj, true);

            NGUITools.SetActive(placeholder.spawnedObj, actived);

            return placeholder.spawnedObj;
        }
        return obj;
    }

    void Awake()
    {
        Replace();
    }

    void Replace()
    {
        // Guards against spawning twice if both Awake and the static helper reach this.
        if (!isReplaced)
        {
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            // Name and local transform are copied under the same parent so the spawned object
            // takes the placeholder's place.
            go.name = gameObject.name;
            go.transform.parent = transform.parent;
            go.transform.localPosition = transform.localPosition;
            go.transform.localRotation = transform.localRotation;
            go.transform.localScale = transform.localScale;

            NGUITools.Destroy(gameObject);
            NGUITools.BringForward(go);
            spawnedObj = go;
            isReplaced = true;
        }
    }
}
