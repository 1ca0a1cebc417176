/*
 * Defines the per-file check record NZBCheck and NZBCompletionInfo, a read-only string view over
 * it. The view takes its values either from a wrapped NZBCheck or from strings passed directly to
 * its other constructor.
 */
using System;

namespace NZBcc
{
    [Serializable]
    sealed class NZBCheck
    {
        public decimal completion;
        public int rowNumber = 1;
        public string mainserver = String.Empty;
        public string lastcheck = "00:00:00";
        public string fillservers = String.Empty;
    }

    class NZBCompletionInfo
    {
        NZBCheck nzbCheck;
        string completion;
        string filename;
        string fillservers;
        string lastChecked;

        internal NZBCompletionInfo(string completion, string filename, string fillservers, string lastChecked)
        {
            this.completion = completion;
            this.filename = filename;
            this.fillservers = fillservers;
            this.lastChecked = lastChecked;
        }

        internal NZBCompletionInfo(NZBCheck fc)
        {
            nzbCheck = fc;
        }

        static System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// When built from an NZBCheck, every getter reads that object and ignores the stored
        /// strings, and FileName then returns its mainserver.
        /// </summary>
        public string Completion { get { if (nzbCheck != null) return nzbCheck.completion.ToString(); return completion; } }

        public string FileName { get { if (nzbCheck != null) return nzbCheck.mainserver; return filename; } }

        public string FillServers { get { if (nzbCheck != null) return nzbCheck.fillservers; return fillservers; } }

        /// <summary>
        /// Treats the source as an elapsed "hh:mm:ss" age and subtracts it from the current local
        /// time. For example, "01:30:15" read at 12:00:00 gives 10:29:45, formatted as short date,
        /// a comma, then short time. Text without exactly three colon-separated parts returns
        /// "Error", and non-numeric parts make int.Parse throw.
        /// </summary>
        public string LastChecked {
            get {
                DateTime now = DateTime.Now;
                string source = nzbCheck == null ? lastChecked : nzbCheck.lastcheck;
                string[] values = source.Split(new Char[] { ':' });
                if (values.Length != 3)
                    return "Error";
                now = now.AddMinutes(-(int.Parse(values[0]) * 60 + int.Parse(values[1])));
                now = now.AddSeconds(-int.Parse(values[2]));
                return now.ToShortDateString() + "," + now.ToShortTimeString();
            }
        }
    }
}
