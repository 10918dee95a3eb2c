/*
 * Plain data component holding a side, an index, a pose name and a ball flag.
 */
using UnityEngine;

public class UResultPose : MonoBehaviour
{
    public int side;
    public int idx;
    public string pose;
    public bool withBall;

}
