using UnityEngine;

public class ReturnButton : MonoBehaviour {
    UISprite _sprite;
	// Use this for initialization
    void Start() {
	
    }

    void Awake() {
        _sprite = transform.GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update() {
	
    }

    /// <summary>
    /// True while held shows the pressed image; release restores the normal one.
    /// </summary>
    public void ButtonPressed(bool isPress) {
        if (isPress) {
            _sprite.spriteName = "return_pressed";
        }
        else {
            _sprite.spriteName = "return";
        }
    }
}
