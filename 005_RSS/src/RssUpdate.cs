using System;
using System.IO;

namespace RSS
{
    /// <summary>
    /// 订阅更新
    /// </summary>
    public class RssUpdate
    {
        /// <summary>
        /// 保存网页副本(.mht)的目录,与 Article.Delete 所用的相同
        /// </summary>
        public static string m_strRssPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rss_Mht");
    }
}
