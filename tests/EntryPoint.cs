using Xunit.Runner.InProc.SystemConsole;

namespace HeadLine3
{
    // ConsoleRunner.Run leaves a watchdog timer starting on the thread pool as Main returns,
    // which can abort Mono's shutdown after the tests pass; this runs them without it.
    internal static class EntryPoint
    {
        public static int Main(string[] args)
        {
            using (ConsoleRunner runner = new ConsoleRunner(args))
                return runner.EntryPoint().GetAwaiter().GetResult();
        }
    }
}
