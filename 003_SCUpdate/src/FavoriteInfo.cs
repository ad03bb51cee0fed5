/*
 * Holds one favourite link as three strings (title, URL and category folder). Each starts empty
 * rather than null, so callers can compare or concatenate them without null checks.
 */
using System;

namespace SCUpdate
{
    /// <summary>
    /// 本地收藏夹中的一个网址
    /// </summary>
    public class FavoriteInfo
    {
        private string m_strTitle = "";
        /// <summary>
        /// 标题(快捷方式的文件名)
        /// </summary>
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        private string m_strUrl = "";
        /// <summary>
        /// 网址
        /// </summary>
        public string Url
        {
            get { return m_strUrl; }
            set { m_strUrl = value; }
        }

        /// <summary>
        /// Empty for shortcuts in the root folder; otherwise LocalFavorites stores only the last
        /// folder name, not a path.
        /// </summary>
        private string m_strTypeName = "";
        /// <summary>
        /// 分类名称(所在的文件夹),收藏夹根目录为空
        /// </summary>
        public string TypeName
        {
            get { return m_strTypeName; }
            set { m_strTypeName = value; }
        }
    }
}
