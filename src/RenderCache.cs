using UnityEngine;

/// <summary>
/// Textures drawn at run time (screenshots); freeing one destroys it.
/// </summary>
public class RenderCache : Singleton<RenderCache>
{
    public void FreeTexture(Texture texture)
    {
        if (texture != null)
        {
            Object.Destroy(texture);
        }
    }
}
