using System.Diagnostics;

namespace PlantSimMngdUI
{
    /// <summary>
    /// Writes messages to the trace output.
    /// </summary>
    static class Logger
    {
        public static void LogError(string message)
        {
            // Goes to the configured Trace listeners; nothing else is kept.
            Trace.TraceError(message);
        }
    }
}
