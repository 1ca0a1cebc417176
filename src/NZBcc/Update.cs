/*
 * Serializable update info, where changelogs starts as an empty array, not null.
 */
using System;

namespace NZBcc
{
    [Serializable]
    public class Update
    {
        public string version = string.Empty;
        public string build = String.Empty;
        public string[] changelogs = new string[0];
    }
}
