using System;

namespace BanQF
{
    internal enum enumRes
    {
        RFile,
        Picture,
        UnlineFile,
        Dic
    }

    internal class UserInfo
    {
        internal static UserRes Res = new UserRes();
    }

    internal class UserRes
    {
        /// <summary>
        /// One smart-tag code per path, in the order given, such as "[RFile:a.txt]".
        /// </summary>
        internal string[] CreateMoreResource(string[] paths, enumRes kind)
        {
            return Array.ConvertAll(paths, path => "[" + kind + ":" + path + "]");
        }
    }
}
