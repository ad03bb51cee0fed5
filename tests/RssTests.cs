/*
 * Exercises the Rss data class on a fresh database from TestDatabase: adding feeds and folders,
 * ordering and filtering them, renaming and moving them, marking their articles read and deleting
 * them with their articles. AddRss builds each entry's address from its title, so IsExist can find
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using RSS.DAL;
using RSS.Model;
using Xunit;

namespace RSS.Tests
{
    public class RssTests : TestDatabase
    {
        private readonly Rss m_Rss = new Rss();

        private RssInfo AddRss(string strTitle, bool bDir = false)
        {
            RssInfo info = new RssInfo { Title = strTitle, Url = "http://a/" + strTitle, IsDir = bDir };
            m_Rss.Add(info);
            return info;
        }

        [Fact]
        public void AddFillsIdAndCutsTitle()
        {
            RssInfo info = AddRss(new string('t', 700));
            RssInfo saved = m_Rss.GetById(info.Id);
            Assert.True(info.Id > 0);
            // A 700-character title is stored as 600 characters, the last three of them dots.
            Assert.Equal(600, saved.Title.Length);
            Assert.EndsWith("...", saved.Title);
            Assert.True(m_Rss.IsExist(info.Url));
            Assert.False(m_Rss.IsExist("http://b/rss"));
        }

        [Fact]
        public void GetFiltersByTypeInSortOrder()
        {
            RssInfo a = AddRss("a"), dir = AddRss("dir", true), b = AddRss("b");
            m_Rss.SortOrder(new List<long> { b.Id, dir.Id, a.Id });
            // Get(0) returns feeds and folders, Get(1) folders only and Get(2) feeds only, each in
            // the order SortOrder set rather than insert order.
            Assert.Equal(new[] { "b", "dir", "a" }, m_Rss.Get(0).Select(r => r.Title));
            Assert.Equal(new[] { "dir" }, m_Rss.Get(1).Select(r => r.Title));
            Assert.Equal(new[] { "b", "a" }, m_Rss.Get(2).Select(r => r.Title));
        }

        [Fact]
        public void ChangeNameAndDir()
        {
            RssInfo dir = AddRss("dir", true), a = AddRss("a");
            m_Rss.ChangeName(a.Id, "新名");
            m_Rss.ChangeDir(a.Id, dir.Id);
            RssInfo saved = m_Rss.GetById(a.Id);
            Assert.Equal("新名", saved.Title);
            Assert.Equal(dir.Id, saved.DirId);
        }

        [Fact]
        public void ReadedMarksOnlyThatFeed()
        {
            AddArticle(1, "x", 1);
            AddArticle(2, "y", 1);
            m_Rss.Readed(1);
            Assert.Equal(0, m_Article.GetUnRead(1));
            Assert.Equal(1, m_Article.GetUnRead(2));
            // Readed works on articles by feed id alone, so feeds 1 and 2 need no Rss rows; the
            // unread article of feed 2 still counts toward GetUnTipCount.
            Assert.Equal(1, m_Article.GetUnTipCount());
        }

        [Theory]
        [InlineData(1, new[] { "fav" })]
        [InlineData(2, new string[0])]
        [InlineData(0, new[] { "fav", "plain" })]
        public void DeleteTreatsArticlesByType(int type, string[] arrLeft)
        {
            RssInfo feed = AddRss("feed");
            AddArticle(feed.Id, "fav", 1, true);
            AddArticle(feed.Id, "plain", 2);
            AddArticle(feed.Id + 1, "other", 3);
            m_Rss.Delete(feed.Id, type);
            Assert.Null(m_Rss.GetById(feed.Id));
            Assert.Equal(arrLeft, m_Article.Search(1, 10, feed.Id, false, 0, "").Select(a => a.Title).OrderBy(t => t));
            Assert.Equal(1, m_Article.SearchCount(feed.Id + 1, false, 0, ""));
        }
    }
}
