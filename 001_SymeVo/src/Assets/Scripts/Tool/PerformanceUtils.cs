/*
 * Checks whether one string begins or ends with another by comparing chars one at a time. Each
 * test has an exact variant and an ASCII case-insensitive variant. All four share one guard: the
 * pattern must be non-empty and no longer than the source, or the result is false. Unlike the
 * library's string.StartsWith, an empty pattern gives false, and a null argument throws when its
 * Length is read.
 */
using UnityEngine;

namespace Assets.Scripts.Tool
{
    class PerformanceUtils
    {
        public PerformanceUtils()
        {
        }
        //快速检验字符串是否已字符子串开头（区分大小写）
        public static bool StartsWith(string s, string ss)
        {
            int ssLen = ss.Length;
            int sLen = s.Length;
            // An empty prefix returns false, and a source shorter than the prefix is rejected
            // before any char is read, so s[i] never goes out of range.
            if (ssLen > 0 && sLen >= ssLen)
            {
                for (var i = 0; i < ssLen; ++i)
                {
                    // Chars are compared as raw UTF-16 code values, so the match is ordinal with
                    // no culture rules.
                    int c1 = s[i];
                    int c2 = ss[i];
                    if (c1 != c2)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        //快速检验字符串是否已字符子串结尾（区分大小写）
        public static bool EndsWith(string s, string es)
        {
            int esLen = es.Length;
            int sLen = s.Length;
            if (esLen > 0 && sLen >= esLen)
            {
                // i counts from 1, so sLen - i and esLen - i walk both strings backwards from
                // their last chars; for s = "abc" and es = "bc", i = 1 compares 'c' with 'c' and i
                // = 2 compares 'b' with 'b'.
                for (var i = 1; i <= esLen; ++i)
                {
                    int c1 = s[sLen - i];
                    int c2 = es[esLen - i];
                    if (c1 != c2)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        //快速检验字符串是否已字符子串开头（不区分大小写）
        public static bool StartsWithIgnoreCase(string s, string ss)
        {
            int ssLen = ss.Length;
            int sLen = s.Length;
            if (ssLen > 0 && sLen >= ssLen)
            {
                for (var i = 0; i < ssLen; ++i)
                {
                    int c1 = s[i];
                    int c2 = ss[i];
                    // Case folding only runs after a mismatch, so equal chars cost a single
                    // comparison.
                    if (c1 != c2)
                    {
                        if (c1 >= 'a' && c1 <= 'z')
                        {
                            // Subtracting the space char (32) maps 'a'..'z' to 'A'..'Z', e.g. 'q'
                            // (113) becomes 'Q' (81); letters outside ASCII are left as they are
                            // and must match exactly.
                            c1 -= ' ';
                        }

                        if (c2 >= 'a' && c2 <= 'z')
                        {
                            c2 -= ' ';
                        }

                        if (c1 != c2)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            return false;
        }

        //快速检验字符串是否已字符子串结尾（不区分大小写）
        public static bool EndsWithIgnoreCase(string s, string es)
        {
            int esLen = es.Length;
            int sLen = s.Length;
            if (esLen > 0 && sLen >= esLen)
            {
                for (var i = 1; i <= esLen; ++i)
                {
                    int c1 = s[sLen - i];
                    int c2 = es[esLen - i];
                    // Same ASCII-only folding as StartsWithIgnoreCase, applied to chars read from
                    // the ends of both strings.
                    if (c1 != c2)
                    {
                        if (c1 >= 'a' && c1 <= 'z')
                        {
                            c1 -= ' ';
                        }

                        if (c2 >= 'a' && c2 <= 'z')
                        {
                            c2 -= ' ';
                        }

                        if (c1 != c2)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            return false;
        }
    }
}
