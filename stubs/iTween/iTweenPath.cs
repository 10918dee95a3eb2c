// Stand-in for the iTween Path Editor's path component: a list of points set in the editor.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public List<Vector3> nodes = new List<Vector3>();
}
