using System;
using System.Diagnostics;
using System.Threading;
using GTAPIASM;

namespace Tests
{
    /// <summary>Bounded polling, and the env set-up the engine tests share.</summary>
    internal static class Poll
    {
        /// <summary>Calls pump, then checks cond, every 10 ms until cond holds; false after seconds.</summary>
        public static bool Until(Func<bool> cond, Action pump, int seconds = 3)
        {
            Stopwatch sw = Stopwatch.StartNew();
            for (;;)
            {
                pump();
                if (cond()) return true;
                if (sw.Elapsed.TotalSeconds > seconds) return false;
                Thread.Sleep(10);
            }
        }

        /// <summary>A created env of type T whose engine will listen on port with chans channels.</summary>
        public static T Create<T>(int port, int chans) where T : GTAPIEnv, new()
        {
            T env = new T();
            env.CreateEnv();
            env.CFG_SetValue("gtsrv.sip.ip.port", port.ToString());
            env.CFG_SetValue("gtsrv.sip.channum.per.span", chans.ToString());
            return env;
        }

        public static void Free(GTAPIEnv env)
        {
            env.StopServer();
            env.DestroyEnv();
        }
    }
}
