/*
 * Keeps a process-wide startup timestamp and a private lock object as statics.
 */
using System;
using System.Runtime.CompilerServices;
using Lv;
using Lv.Http;

namespace EShopStats.App
{
    public class SharedState
    {
        public static DateTime StartupTime;
        readonly static object syncRoot = new object();
    }
}
