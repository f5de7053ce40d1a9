/*
 * Keeps one shared table that maps each display placeholder kind to its bracketed code. Instance
 * returns the single object created at startup, so every caller reads and edits the same Res
 * dictionary.
 */
using System.Collections.Generic;

namespace BanQF
{
    internal enum enumDisPlay
    {
        Nickname,
        RChar,
        RNumber,
        RTime
    }

    internal class AppDisPlay
    {
        private static readonly AppDisPlay instance = new AppDisPlay();

        internal Dictionary<enumDisPlay, string> Res = new Dictionary<enumDisPlay, string>
        {
            { enumDisPlay.Nickname, "[Nickname]" },
            { enumDisPlay.RChar, "[RChar]" },
            { enumDisPlay.RNumber, "[RNumber]" },
            { enumDisPlay.RTime, "[RTime]" }
        };

        internal static AppDisPlay Instance()
        {
            return instance;
        }
    }
}
