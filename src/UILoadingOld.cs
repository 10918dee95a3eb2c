using UnityEngine;

/// <summary>
/// The simple loading layout of the match loading screen: a bar and its percent.
/// </summary>
public class UILoadingOld
{
    public UIProgressBar _loadingBar;
    public UILabel _barValue;

    public void Initialize(GameObject root)
    {
        _loadingBar = root.transform.FindChild("Process").GetComponent<UIProgressBar>();
        _barValue = root.transform.FindChild("Num").GetComponent<UILabel>();
        _loadingBar.value = 0f;
        _barValue.text = "0%";
    }
}
