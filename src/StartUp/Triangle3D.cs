/*
 * Holds one facet of the 3D logo as three read-only vertices.
 */
namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// One triangular facet of the 3D logo.
    /// </summary>
    public class Triangle3D
    {
        public Point3D A { get; }
        public Point3D B { get; }
        public Point3D C { get; }

        /// <summary>
        /// The nine arguments come in vertex order A, B, C, each as x, y, z.
        /// </summary>
        public Triangle3D(float aAx, float aAy, float aAz, float aBx, float aBy, float aBz, float aCx, float aCy, float aCz)
        {
            A = new Point3D(aAx, aAy, aAz);
            B = new Point3D(aBx, aBy, aBz);
            C = new Point3D(aCx, aCy, aCz);
        }
    }
}
