/*
 * Serializable container pairing an array of NZBCheck results with the request fields command,
 * api, hash and goback.
 */
using System;

using Jalvolix.dk;

namespace NZBcc
{
    [Serializable]
    sealed class FileCheck
    {
        public string version = "2.5.8";
        public int api;
        public string command = "nzbget";
        public int goback = 1;
        public string hash = String.Empty;
        public NZBCheck[] checks;
    }
}
