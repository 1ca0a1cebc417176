/*
 * Serializable holder for one file's completion fraction, file name, hash, and main and fill
 * server names.
 */
using System;

namespace NZBcc
{
    [Serializable]
    sealed class InfoWrapper
    {
        internal float completion;
        internal string filename = String.Empty;
        internal string hash = String.Empty;
        internal string mainServer = String.Empty;
        internal string fillServers = String.Empty;
    }
}
