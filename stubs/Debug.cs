// Stand-in for UnityEngine.Debug of the Unity engine, which hosts this code and is not rebuilt here.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogError(object message)
        {
            // Writes to standard error, unlike Unity, which logs to its console.
            Console.Error.WriteLine(message);
        }
    }
}
