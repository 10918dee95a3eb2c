using UnityEngine;

/// <summary>
/// A player's body in the scene, built from its role shape: the model object, the bones the views
/// hang things on, its material (greyed for the other team, recoloured, flashed) and its clips.
/// </summary>
public class PlayerModel : SparkEffect.ISparkTarget
{
    private const string PATH_PELVIS = "root/Bip001/Bip001 Pelvis";
    private const string PATH_HEAD = PATH_PELVIS + "/Bip001 Spine/Bip001 Neck/Bip001 Head";

    private Player m_player;
    private Renderer m_renderer;
    private Material m_matOrig;

    public GameObject gameObject { get; private set; }
    public Transform root { get; private set; }
    public Transform head { get; private set; }
    public Transform pelvis { get; private set; }
    public Transform ball { get; private set; }
    public Transform catchBall { get; private set; }

    public PlayerModel(Player player)
    {
        m_player = player;
    }

    /// <summary>
    /// Builds the model of the shape's body; a model shown in a UI window goes on the GUI layer, the
    /// layer the UI's model camera draws.
    /// </summary>
    public void Init(RoleShape shape, bool showInUI)
    {
        GameObject prefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Character/" + shape.body_id, true, ResourceTag.Match);
        gameObject = Object.Instantiate(prefab);
        gameObject.name = string.Format("Player_{0}", m_player.m_id);
        root = gameObject.transform.FindChild("root");
        pelvis = gameObject.transform.FindChild(PATH_PELVIS);
        head = gameObject.transform.FindChild(PATH_HEAD);
        ball = gameObject.transform.FindChild("root/ball");
        catchBall = gameObject.transform.FindChild("root/catchBall");
        m_renderer = gameObject.GetComponent<Renderer>();
        m_matOrig = m_renderer.material;
        if (showInUI)
        {
            GameUtils.SetLayerRecursive(gameObject.transform, LayerMask.NameToLayer("GUI"));
        }
    }

    public void Show(bool show)
    {
        m_renderer.enabled = show;
    }

    public void EnableGrey(bool grey)
    {
        m_matOrig.SetFloat("_Grey", grey ? 1f : 0f);
        if (m_renderer.material != m_matOrig)
        {
            m_renderer.material.SetFloat("_Grey", grey ? 1f : 0f);
        }
    }

    /// <summary>
    /// Draws the model in the colour (the outline colour with outline) until RestoreMaterial.
    /// </summary>
    public void SetMainColor(Color color, bool outline)
    {
        Material mat = new Material(m_matOrig);
        if (outline)
        {
            mat.SetColor("_ColorFactor", color);
        }
        else
        {
            mat.color = color;
        }
        m_renderer.material = mat;
    }

    public void RestoreMaterial()
    {
        m_renderer.material = m_matOrig;
    }

    public void SetSparkMaterial(Material mat)
    {
        m_renderer.material = mat;
    }

    /// <summary>
    /// Adds the clips (Animation/&lt;name&gt;) to the model's Animation; false when one cannot be
    /// loaded.
    /// </summary>
    public bool CreateAnimation(string[] clips)
    {
        Animation animation = gameObject.GetComponent<Animation>();
        if (animation == null)
        {
            animation = gameObject.AddComponent<Animation>();
        }
        foreach (string name in clips)
        {
            AnimationClip clip = Loader.CLoaderHelper.Instance.LoadAsset<AnimationClip>("Animation/" + name, ResourceTag.Match);
            if (clip == null)
            {
                Debug.LogErrorFormat("No animation clip {0}", name);
                return false;
            }
            animation.AddClip(clip, name);
        }
        return true;
    }
}
