using System;

namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// 3D vector for facet normals and the light direction.
    /// </summary>
    public class Vector3D
    {
        public float X { get; private set; }
        public float Y { get; private set; }
        public float Z { get; private set; }

        public Vector3D(float aX, float aY, float aZ)
        {
            X = aX;
            Y = aY;
            Z = aZ;
        }

        public static Vector3D operator -(Vector3D aA, Vector3D aB)
        {
            return new Vector3D(aA.X - aB.X, aA.Y - aB.Y, aA.Z - aB.Z);
        }

        /// <summary>
        /// Cross product.
        /// </summary>
        public static Vector3D operator *(Vector3D aA, Vector3D aB)
        {
            return new Vector3D(aA.Y * aB.Z - aA.Z * aB.Y, aA.Z * aB.X - aA.X * aB.Z, aA.X * aB.Y - aA.Y * aB.X);
        }

        /// <summary>
        /// Scales the vector to unit length.
        /// </summary>
        public void Normalize()
        {
            float lLength = (float)Math.Sqrt(X * X + Y * Y + Z * Z);
            X /= lLength;
            Y /= lLength;
            Z /= lLength;
        }
    }
}
