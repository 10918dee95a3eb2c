namespace IM
{
    /// <summary>
    /// How a clip's root motion is bent when it is applied: stretched per axis by scale and, when
    /// dirMove is set, turned to move along it. Reset leaves the clip's own motion.
    /// </summary>
    public class RootMotion
    {
        public Vector3 scale = Vector3.one;
        public Vector3 dirMove = Vector3.zero;

        public void Reset()
        {
            scale = Vector3.one;
            dirMove = Vector3.zero;
        }
    }
}
