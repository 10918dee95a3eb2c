/// <summary>
/// Plain holder of court sizes, radii, lane, center and basket position, stored as IM numbers and
/// vectors, with no logic of its own.
/// </summary>
public class GroundData
{
    public IM.Vector2 mHalfSize;

    public IM.Number m3PointRadius;

    public IM.Number m3PointBaseLine;

    public IM.Vector3 mSpecialAreaHalfSize;

    public IM.Number m2PointRadius;

    public IM.Number mFreeThrowLane;

    public IM.Vector3 mCenter;

    public IM.Vector3 mBasketPos;
}
