using UnityEngine;

/// <summary>
/// An arrow on the ground, stretched along its forward to m_length.
/// </summary>
public class ArrowLine : MonoBehaviour
{
    public Material m_material;
    public float m_length = 1f;

    void Awake()
    {
        m_material = GetComponent<Renderer>().material;
    }

    void Update()
    {
        transform.localScale = new Vector3(1f, 1f, m_length);
    }
}
