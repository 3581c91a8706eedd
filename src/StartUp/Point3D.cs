namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// A vertex of the logo mesh: screen X/Y plus depth Z.
    /// </summary>
    public class Point3D
    {
        public float X { get; }
        public float Y { get; }
        public float Z { get; }

        public Point3D(float aX, float aY, float aZ)
        {
            X = aX;
            Y = aY;
            Z = aZ;
        }
    }
}
