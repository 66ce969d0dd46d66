// Stand-in for Unity's UnityEngine.Random (the engine is not on this machine).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();

        // 0 to 1, both inclusive as in Unity.
        public static float value => (float)(s_Random.Next(0x1000001) / (double)0x1000000);

        // Both ends inclusive.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * value;
        }

        // max is exclusive; min when the two are equal; (max, min] when max < min.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive)
            {
                return (int)(minInclusive + (long)(s_Random.NextDouble() * ((long)maxExclusive - minInclusive)));
            }
            if (minInclusive > maxExclusive)
            {
                return (int)(minInclusive - (long)(s_Random.NextDouble() * ((long)minInclusive - maxExclusive)));
            }
            return minInclusive;
        }

        // Uniformly distributed unit rotation.
        public static Quaternion rotation
        {
            get
            {
                double u1 = s_Random.NextDouble(), a = 2.0 * Math.PI * s_Random.NextDouble(), b = 2.0 * Math.PI * s_Random.NextDouble();
                double s1 = Math.Sqrt(1.0 - u1), s2 = Math.Sqrt(u1);
                return new Quaternion((float)(s1 * Math.Sin(a)), (float)(s1 * Math.Cos(a)), (float)(s2 * Math.Sin(b)), (float)(s2 * Math.Cos(b)));
            }
        }
    }
}
