/*
 * Finds the user's favourites folder and reads the .url shortcuts under it into FavoriteInfo
 * objects. GetFavorite gets the folder from GetFavoriteFolder and walks every subfolder. For each
 * file it keeps the first URL= line; files without such a line are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SCUpdate
{
    /// <summary>
    /// 本地收藏夹
    /// </summary>
    public class LocalFavorites
    {
        /// <summary>
        /// 收藏夹目录; 系统没有时(如 Linux 下的 Mono)用个人目录下的 Favorites
        /// </summary>
        public static string GetFavoriteFolder()
        {
            string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            // GetFolderPath returns an empty string when the platform has no such folder, so the
            // profile's Favorites subfolder is used instead.
            if (strFolder == "")
            {
                strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Favorites");
            }
            return strFolder;
        }

        /// <summary>
        /// 收藏夹及其子目录中所有的 .url 快捷方式
        /// </summary>
        public static IList<FavoriteInfo> GetFavorite()
        {
            IList<FavoriteInfo> arr = new List<FavoriteInfo>();
            string strFolder = GetFavoriteFolder();
            // The fallback folder may not exist; returning the empty list avoids
            // Directory.GetFiles throwing.
            if (!Directory.Exists(strFolder))
            {
                return arr;
            }
            foreach (string strFile in Directory.GetFiles(strFolder, "*.url", SearchOption.AllDirectories))
            {
                foreach (string strLine in File.ReadAllLines(strFile))
                {
                    if (strLine.StartsWith("URL=", StringComparison.OrdinalIgnoreCase))
                    {
                        FavoriteInfo info = new FavoriteInfo();
                        info.Title = Path.GetFileNameWithoutExtension(strFile);
                        info.Url = strLine.Substring(4).Trim();
                        string strDir = Path.GetDirectoryName(strFile);
                        // Files directly in the root get an empty category; deeper ones take their
                        // immediate folder name only, so A\B\x.url gets B. TrimEnd covers a root
                        // path returned with a trailing separator.
                        info.TypeName = strDir == strFolder.TrimEnd(Path.DirectorySeparatorChar) ? "" : Path.GetFileName(strDir);
                        arr.Add(info);
                        // Only the first URL= line counts; the rest of the file is not read.
                        break;
                    }
                }
            }
            return arr;
        }
    }
}
