using System;
using System.IO;
using RSS.DAL;
using RSS.Model;
using SQLiteSimpleDB;
using Xunit;

// DBHelper.ConnectionString is one value for the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RSS.Tests
{
    /// <summary>
    /// Each test gets a fresh database made from rss.sql, as the program makes rss.dat.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string m_strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
        protected readonly Article m_Article = new Article();

        protected TestDatabase()
        {
            DBHelper.ConnectionString = "Version = 3; Data Source =" + m_strFile;
            DBHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rss.sql")));
        }

        /// <summary>
        /// Adds an unread article published the given number of days after 2020-01-01.
        /// </summary>
        protected ArticleInfo AddArticle(long rssId, string strTitle, int day, bool bAttention = false)
        {
            ArticleInfo info = new ArticleInfo
            {
                RssID = rssId, Title = strTitle, Url = "http://a/" + strTitle, Description = "d " + strTitle,
                Author = "me", PubDate = new DateTime(2020, 1, 1).AddDays(day), IsAttention = bAttention
            };
            m_Article.Add(info);
            return info;
        }

        public virtual void Dispose()
        {
            File.Delete(m_strFile);
        }
    }
}
