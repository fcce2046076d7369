// Stand-in for the Rx.Net runtime, which can't be had here: only the folder of its runtime scripts,
// which holds the skeleton (CluSkel\_global\*.clu) that the build copies beside this assembly.
namespace Rx.Net
{
    using System;

    public static class Path
    {
        // The setting RX_RUNTIME_SCRIPT_PATH, else this assembly's folder.
        public static string GetRuntimeScriptPath()
        {
            return Environment.GetEnvironmentVariable("RX_RUNTIME_SCRIPT_PATH")
                ?? System.IO.Path.GetDirectoryName(typeof(Path).Assembly.Location);
        }
    }
}
