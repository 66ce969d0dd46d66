using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

// The engine stand-in is one global world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Wait
{
    /// <summary>
    /// Runs step until done holds or a minute of real time has passed, for work on other threads or servers;
    /// whether done holds.
    /// </summary>
    public static bool Until(Func<bool> done, Action step)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < 60)
        {
            step();
            Thread.Sleep(5);
        }
        return done();
    }
}
