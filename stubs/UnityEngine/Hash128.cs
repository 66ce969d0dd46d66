// Stand-in for Unity's UnityEngine.Hash128 (the engine is not on this machine): 128 bits from 32 hex digits.
using System;

namespace UnityEngine
{
    public struct Hash128
    {
        ulong m_Hi;
        ulong m_Lo;

        public static Hash128 Parse(string hashString)
        {
            string hex = (hashString ?? "").PadRight(32, '0');
            return new Hash128 { m_Hi = Convert.ToUInt64(hex.Substring(0, 16), 16), m_Lo = Convert.ToUInt64(hex.Substring(16, 16), 16) };
        }

        public override string ToString()
        {
            return m_Hi.ToString("x16") + m_Lo.ToString("x16");
        }
    }
}
