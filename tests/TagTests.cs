/*
 * Tests the Tag, ArticleTag and Temp data classes on a fresh database from TestDatabase.
 * ArticleTag rows link an article id to a tag id, and Tag.GetArticleTag reads the tag name through
 * that link, so the tests check links, tag order, deletion that clears links, update and delete by
 * key, and the per-feed Temp table.
 */
using System;
using System.Linq;
using RSS.DAL;
using RSS.Model;
using SQLiteSimpleDB;
using Xunit;

namespace RSS.Tests
{
    public class TagTests : TestDatabase
    {
        private readonly RSS.DAL.Tag m_Tag = new RSS.DAL.Tag();

        private TagInfo AddTag(string strName, int sortOrder)
        {
            TagInfo info = new TagInfo { TagName = strName, SortOrder = sortOrder };
            m_Tag.Add(info);
            return info;
        }

        [Fact]
        public void ArticleTagKeepsOneTagPerArticle()
        {
            TagInfo first = AddTag("一", 1), second = AddTag("二", 2);
            ArticleInfo a = AddArticle(1, "a", 1);
            // An article with no link reads as an empty tag name.
            Assert.Equal("", m_Tag.GetArticleTag(a.ID));
            Assert.True(new ArticleTag().Add(new ArticleTagInfo { ArticleId = a.ID, TagId = first.ID }));
            Assert.Equal("一", m_Tag.GetArticleTag(a.ID));
            // Adding a second tag replaces the first link rather than adding a row, as the count
            // of 1 below shows.
            Assert.True(new ArticleTag().Add(a.ID, second.ID));
            Assert.Equal("二", m_Tag.GetArticleTag(a.ID));
            Assert.Equal(1L, DBHelper.ExecuteScalar("select count(1) from ArticleTag"));
        }

        [Fact]
        public void GetAllInSortOrderAndDeleteClearsLinks()
        {
            TagInfo b = AddTag("b", 2), a = AddTag("a", 1);
            ArticleInfo article = AddArticle(1, "x", 1);
            new ArticleTag().Add(article.ID, b.ID);
            // GetAll orders by SortOrder, not by insert order.
            Assert.Equal(new[] { "a", "b" }, m_Tag.GetAll().Select(t => t.TagName));
            Assert.Equal("b", m_Tag.GetById(b.ID).TagName);
            m_Tag.Delete(b.ID);
            Assert.Null(m_Tag.GetById(b.ID));
            // Deleting a tag also removes its article links, while the article itself stays.
            Assert.Equal("", m_Tag.GetArticleTag(article.ID));
            Assert.False(new ArticleTag().IsExist(article.ID));
            Assert.Equal(1, m_Article.SearchCount(0, false, 0, ""));
        }

        [Fact]
        public void SimplesUpdatesAndDeletesByKey()
        {
            TagInfo a = AddTag("a", 1), b = AddTag("b", 2);
            a.TagName = "改";
            Assert.True(m_Tag.Update(a));
            // Delete by object returns the number of rows removed; Update on a row that no longer
            // exists returns false.
            Assert.Equal(1, m_Tag.Delete(b));
            Assert.Equal(new[] { "改" }, m_Tag.GetAll().Select(t => t.TagName));
            Assert.False(m_Tag.Update(b));
            // ArticleTag has no key column: nothing names one row, so nothing changes.
            new ArticleTag().Add(1, a.ID);
            new ArticleTag().Add(2, a.ID);
            ArticleTagInfo link = new ArticleTagInfo { ArticleId = 1, TagId = b.ID };
            Assert.Equal(0, new ArticleTag().Delete(link));
            Assert.False(new ArticleTag().Update(link));
            Assert.Equal(2L, DBHelper.ExecuteScalar("select count(1) from ArticleTag where TagId=" + a.ID));
            // GetTableName gives the table name exactly, so Temp's table is the lowercase temp.
            Assert.Equal("Tag", m_Tag.GetTableName());
            Assert.Equal("temp", new Temp().GetTableName());
        }

        [Fact]
        public void TempReplacesFeedRowsCutToMinutes()
        {
            Temp temp = new Temp();
            // Each Add for a feed replaces that feed's earlier rows, so only 新 remains for feed 1.
            temp.Add(new[] { new TempInfo { RssID = 1, Title = "old", PubDate = DateTime.Now } }, 1);
            temp.Add(new[] { new TempInfo { RssID = 1, Title = "新", PubDate = new DateTime(2020, 1, 2, 10, 42, 57) } }, 1);
            temp.Add(new[] { new TempInfo { RssID = 2, Title = "b", PubDate = DateTime.Now } }, 2);
            System.Data.DataTable dt = temp.GetByRss(1);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("新", dt.Rows[0]["Title"]);
            // Seconds are dropped on save: 10:42:57 is stored as 10:42:00.
            Assert.Equal(new DateTime(2020, 1, 2, 10, 42, 0), dt.Rows[0]["PubDate"]);
            temp.DeleteByRss(1);
            Assert.Equal(0, temp.GetByRss(1).Rows.Count);
            // DeleteByRss clears one feed and leaves feed 2's row in place.
            Assert.Equal(1, temp.GetByRss(2).Rows.Count);
        }
    }
}
