namespace IM
{
    /// <summary>Fixed-point pair; Vector3.xz gives the horizontal part as (x, z).</summary>
    public struct Vector2
    {
        public Number x;
        public Number y;

        public Vector2(Number x, Number y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
