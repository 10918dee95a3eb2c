/*
 * Rotates this object about its Y axis by half a degree per unit of horizontal drag on its parent.
 */
using UnityEngine;

using DashFire;


public class UIModelRotate : MonoBehaviour {

    float speed = 0.5f;

	void Awake () {
        UIEventListener.Get(transform.parent.gameObject).onDrag += OnDragResp;
	}

    void OnDestroy()
    {
        // Removes the handler added in Awake.
        UIEventListener.Get(transform.parent.gameObject).onDrag -= OnDragResp;
    }

    void OnDragResp(GameObject go, Vector2 delta)
    {
        transform.Rotate(0, -delta.x * speed, 0);
    }
}
