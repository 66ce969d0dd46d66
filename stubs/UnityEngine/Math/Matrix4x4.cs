// Stand-in for Unity's UnityEngine.Matrix4x4 (the engine is not on this machine).
using System;
using System.Globalization;

namespace UnityEngine
{
    // Column-major like Unity: mRowCol, fields laid out column by column; vectors are columns (M * v).
    public struct Matrix4x4 : IEquatable<Matrix4x4>
    {
        public float m00, m10, m20, m30;
        public float m01, m11, m21, m31;
        public float m02, m12, m22, m32;
        public float m03, m13, m23, m33;

        public static Matrix4x4 identity
        {
            get
            {
                Matrix4x4 m = new Matrix4x4();
                m.m00 = m.m11 = m.m22 = m.m33 = 1f;
                return m;
            }
        }

        // Translation * Rotation * Scale.
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Matrix4x4 m = new Matrix4x4();
            m.SetTRS(pos, q, s);
            return m;
        }

        public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
            float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
            float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
            float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
            m00 = (1f - (yy + zz)) * s.x; m01 = (xy - wz) * s.y; m02 = (xz + wy) * s.z; m03 = pos.x;
            m10 = (xy + wz) * s.x; m11 = (1f - (xx + zz)) * s.y; m12 = (yz - wx) * s.z; m13 = pos.y;
            m20 = (xz - wy) * s.x; m21 = (yz + wx) * s.y; m22 = (1f - (xx + yy)) * s.z; m23 = pos.z;
            m30 = 0f; m31 = 0f; m32 = 0f; m33 = 1f;
        }

        public Vector4 GetColumn(int index)
        {
            switch (index)
            {
                case 0: return new Vector4(m00, m10, m20, m30);
                case 1: return new Vector4(m01, m11, m21, m31);
                case 2: return new Vector4(m02, m12, m22, m32);
                case 3: return new Vector4(m03, m13, m23, m33);
                default: throw new IndexOutOfRangeException("Invalid column index!");
            }
        }

        // The zero matrix when this one is singular.
        public Matrix4x4 inverse
        {
            get
            {
                float s0 = m00 * m11 - m10 * m01, s1 = m00 * m12 - m10 * m02, s2 = m00 * m13 - m10 * m03;
                float s3 = m01 * m12 - m11 * m02, s4 = m01 * m13 - m11 * m03, s5 = m02 * m13 - m12 * m03;
                float c5 = m22 * m33 - m32 * m23, c4 = m21 * m33 - m31 * m23, c3 = m21 * m32 - m31 * m22;
                float c2 = m20 * m33 - m30 * m23, c1 = m20 * m32 - m30 * m22, c0 = m20 * m31 - m30 * m21;
                float det = s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
                Matrix4x4 r = new Matrix4x4();
                if (det == 0f || float.IsNaN(det))
                {
                    return r;
                }
                float d = 1f / det;
                r.m00 = (m11 * c5 - m12 * c4 + m13 * c3) * d;
                r.m01 = (-m01 * c5 + m02 * c4 - m03 * c3) * d;
                r.m02 = (m31 * s5 - m32 * s4 + m33 * s3) * d;
                r.m03 = (-m21 * s5 + m22 * s4 - m23 * s3) * d;
                r.m10 = (-m10 * c5 + m12 * c2 - m13 * c1) * d;
                r.m11 = (m00 * c5 - m02 * c2 + m03 * c1) * d;
                r.m12 = (-m30 * s5 + m32 * s2 - m33 * s1) * d;
                r.m13 = (m20 * s5 - m22 * s2 + m23 * s1) * d;
                r.m20 = (m10 * c4 - m11 * c2 + m13 * c0) * d;
                r.m21 = (-m00 * c4 + m01 * c2 - m03 * c0) * d;
                r.m22 = (m30 * s4 - m31 * s2 + m33 * s0) * d;
                r.m23 = (-m20 * s4 + m21 * s2 - m23 * s0) * d;
                r.m30 = (-m10 * c3 + m11 * c1 - m12 * c0) * d;
                r.m31 = (m00 * c3 - m01 * c1 + m02 * c0) * d;
                r.m32 = (-m30 * s3 + m31 * s1 - m32 * s0) * d;
                r.m33 = (m20 * s3 - m21 * s1 + m22 * s0) * d;
                return r;
            }
        }

        // Full projective transform: divides by w.
        public Vector3 MultiplyPoint(Vector3 p)
        {
            Vector3 r = MultiplyPoint3x4(p);
            float w = 1f / (m30 * p.x + m31 * p.y + m32 * p.z + m33);
            return new Vector3(r.x * w, r.y * w, r.z * w);
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(
                m00 * p.x + m01 * p.y + m02 * p.z + m03,
                m10 * p.x + m11 * p.y + m12 * p.z + m13,
                m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            return new Vector3(
                m00 * v.x + m01 * v.y + m02 * v.z,
                m10 * v.x + m11 * v.y + m12 * v.z,
                m20 * v.x + m21 * v.y + m22 * v.z);
        }

        // a * b applies b first.
        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 r;
            r.m00 = a.m00 * b.m00 + a.m01 * b.m10 + a.m02 * b.m20 + a.m03 * b.m30;
            r.m01 = a.m00 * b.m01 + a.m01 * b.m11 + a.m02 * b.m21 + a.m03 * b.m31;
            r.m02 = a.m00 * b.m02 + a.m01 * b.m12 + a.m02 * b.m22 + a.m03 * b.m32;
            r.m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m02 * b.m23 + a.m03 * b.m33;
            r.m10 = a.m10 * b.m00 + a.m11 * b.m10 + a.m12 * b.m20 + a.m13 * b.m30;
            r.m11 = a.m10 * b.m01 + a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31;
            r.m12 = a.m10 * b.m02 + a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32;
            r.m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33;
            r.m20 = a.m20 * b.m00 + a.m21 * b.m10 + a.m22 * b.m20 + a.m23 * b.m30;
            r.m21 = a.m20 * b.m01 + a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31;
            r.m22 = a.m20 * b.m02 + a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32;
            r.m23 = a.m20 * b.m03 + a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33;
            r.m30 = a.m30 * b.m00 + a.m31 * b.m10 + a.m32 * b.m20 + a.m33 * b.m30;
            r.m31 = a.m30 * b.m01 + a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31;
            r.m32 = a.m30 * b.m02 + a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32;
            r.m33 = a.m30 * b.m03 + a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33;
            return r;
        }

        public bool Equals(Matrix4x4 o)
        {
            return GetColumn(0).Equals(o.GetColumn(0)) && GetColumn(1).Equals(o.GetColumn(1))
                && GetColumn(2).Equals(o.GetColumn(2)) && GetColumn(3).Equals(o.GetColumn(3));
        }

        public override bool Equals(object other) => other is Matrix4x4 && Equals((Matrix4x4)other);

        public override int GetHashCode()
        {
            return GetColumn(0).GetHashCode() ^ (GetColumn(1).GetHashCode() << 2)
                ^ (GetColumn(2).GetHashCode() >> 2) ^ (GetColumn(3).GetHashCode() >> 1);
        }

        public override string ToString()
        {
            const string row = "{0:F5}\t{1:F5}\t{2:F5}\t{3:F5}\n";
            CultureInfo c = CultureInfo.InvariantCulture;
            return string.Format(c, row, m00, m01, m02, m03) + string.Format(c, row, m10, m11, m12, m13)
                + string.Format(c, row, m20, m21, m22, m23) + string.Format(c, row, m30, m31, m32, m33);
        }
    }
}
