// Stand-in for Unity's UnityEngine.Profiling.Profiler (the engine is not on this machine): the managed heap
// is .NET's, so the Mono figure is the GC's count of allocated bytes.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static uint GetMonoUsedSize()
        {
            return (uint)System.Math.Min(System.GC.GetTotalMemory(false), uint.MaxValue);
        }
    }
}
