/*
 * Renders a set of models into an NGUI texture through one orthographic camera shared by every
 * instance. RefreshCamera shifts each model and the camera by the same fixed offset and creates
 * the static camera and render texture on first use. It limits the camera to the GUI layer and
 * recenters it before assigning the texture. Enabling or disabling the component shows or hides
 * that shared camera.
 */
using LuaInterface;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class ModelsShow : MonoBehaviour
{
    public List<ModelShowItem> models;

    /// <summary>
    /// Each ChangeModePos call adds this again, so calling RefreshCamera twice moves the models
    /// twice.
    /// </summary>
    private readonly Vector3 targetPos = new Vector3(500, 0, -5);
    private static RenderTexture renderTexture;
    private static Camera renderCamera;

    public UITexture nguiTexture;
    void Start()
    {
        RefreshCamera();
    }

    public void RefreshCamera()
    {
        for (int i = 0; i < models.Count; i++)
        {
            var item = models[i];
            ChangeModePos(item.playerModel.gameObject.transform);
        }

        if (renderCamera == null)
        {
            var cameraObj = new GameObject("RenderCamera");
            renderCamera = cameraObj.AddComponent<Camera>();
        }
        if (renderTexture == null)
        {
            // Sized to the screen only on creation; later screen size changes do not resize it.
            renderTexture = new RenderTexture(Screen.width, Screen.height, 24);
        }
        renderCamera.targetTexture = renderTexture;
        renderCamera.orthographic = true;
        renderCamera.orthographicSize = 2;
        renderCamera.farClipPlane = 10;
        renderCamera.cullingMask = 1 << LayerMask.NameToLayer("GUI");
        renderCamera.transform.position = transform.position;

        // With a target texture set, the pixel size comes from that texture.
        nguiTexture.width = renderCamera.pixelWidth;
        nguiTexture.height = renderCamera.pixelHeight;

        ChangeModePos(renderCamera.transform);
        Vector3 pos = renderCamera.transform.position;
        ChangeCameraPos(pos);

        nguiTexture.mainTexture = renderTexture;

        DontDestroyOnLoad(renderCamera.gameObject);
    }

    public void ChangeModePos(Transform tran)
    {
        tran.position += targetPos;
    }
    void OnDisable()
    {
        if (renderCamera != null)
            renderCamera.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        if (renderCamera != null)
            renderCamera.gameObject.SetActive(true);
    }

    private void ChangeCameraPos(Vector3 pos)
    {
        float width = 0.5f;
        float height = 0.5f;
        float distance = 0;
        // Midpoint of the clip range, for example (10 + 0.3) * 0.5 = 5.15 with a near plane of
        // 0.3.
        distance = (renderCamera.farClipPlane + renderCamera.nearClipPlane) * 0.5f;
        Vector3 screenP = renderCamera.ViewportToWorldPoint(new Vector3(width, height, distance));//要移动换算世界坐标时，camera到我们要显示的位置
        Vector3 changePos = pos - screenP;                                      //根据差值改变相机的位置
        Vector3 cameraPos = renderCamera.transform.position;
        float x = cameraPos.x + changePos.x;
        float y = renderCamera.transform.position.y + changePos.y;
        float z = pos.z - distance;                                             //相机z轴位置是需要把显示的内容统放在distance位置上（这里只需一组，可以直接赋值，多组需要判断最小的一个）
        renderCamera.transform.position = new Vector3(x, y, z);
    }
}
