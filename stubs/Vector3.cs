/* Stand-in for the bot host's Clio.Utilities.Vector3: a plain 3D point with distances. */
using System;

namespace Clio.Utilities
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

        public float Distance(Vector3 other) => Distance(this, other);
    }
}
