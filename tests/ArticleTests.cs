/*
 * Checks the Article data layer against the test database provided by TestDatabase. Each test
 * seeds rows with AddArticle or m_Article.Add and reads them back through Search, the counters and
 * the favourite and tag listings. Search takes the page, the page size, a feed ID (0 for every
 * feed), a favourites-only flag, a tag ID (0 for any tag) and a title filter; SearchCount takes
 * the same arguments without the paging ones. Results come newest first, ordered by AddArticle's
 * third argument.
 */
using System;
using System.IO;
using System.Linq;
using RSS.DAL;
using RSS.Model;
using Xunit;

namespace RSS.Tests
{
    public class ArticleTests : TestDatabase
    {
        /// <summary>
        /// Reduces results to their titles so that whole orderings can be compared at once.
        /// </summary>
        private string[] Titles(ArticleInfo[] arr)
        {
            return arr.Select(a => a.Title).ToArray();
        }

        [Fact]
        public void AddCutsTitleAndAuthorAndFindsItPerFeed()
        {
            // A 1200-character title and a 600-character author are stored cut to 1000 and 500
            // characters.
            ArticleInfo info = new ArticleInfo { RssID = 1, Title = new string('t', 1200), Author = new string('a', 600), Url = "http://a/1", Description = "正文" };
            m_Article.Add(info);
            ArticleInfo saved = m_Article.Search(1, 10, 1, false, 0, "").Single();
            Assert.Equal(1000, saved.Title.Length);
            Assert.Equal(500, saved.Author.Length);
            Assert.False(saved.IsRead);
            // IsUrlExist is scoped to the feed: the same URL under feed 2 is not found.
            Assert.True(m_Article.IsExist(1, "http://a/1"));
            Assert.True(m_Article.IsUrlExist(1, "http://a/1"));
            Assert.False(m_Article.IsUrlExist(2, "http://a/1"));
            Assert.Equal("正文", m_Article.GetDescription(info.ID));
            // An unknown ID gives an empty description, not null.
            Assert.Equal("", m_Article.GetDescription(info.ID + 1));
        }

        [Fact]
        public void SearchFiltersAndPagesNewestFirst()
        {
            // Three articles go in feed 1 and one in feed 2. java two and net four are favourites;
            // net four carries tag 7 and the article added just before it carries tag 8.
            AddArticle(1, "net one", 1);
            AddArticle(1, "java two", 2, true);
            AddArticle(1, "net three", 3);
            ArticleInfo tagged = AddArticle(2, "net four", 4, true);
            new ArticleTag().Add(tagged.ID, 7);
            new ArticleTag().Add(tagged.ID - 1, 8);

            // Feed 0 means every feed, and a null title filters nothing.
            Assert.Equal(new[] { "net four", "net three", "java two", "net one" }, Titles(m_Article.Search(1, 10, 0, false, 0, null)));
            Assert.Equal(new[] { "net three", "java two", "net one" }, Titles(m_Article.Search(1, 10, 1, false, 0, "")));
            Assert.Equal(new[] { "net four", "java two" }, Titles(m_Article.Search(1, 10, 0, true, 0, "")));
            // Tag 7 matches only net four; the tag 8 on net three does not count.
            Assert.Equal(new[] { "net four" }, Titles(m_Article.Search(1, 10, 0, false, 7, "")));
            // The padded title is trimmed and then matched within feed 1.
            Assert.Equal(new[] { "net three", "net one" }, Titles(m_Article.Search(1, 10, 1, false, 0, " net ")));
            // Page 2 of size 2 skips the two newest articles and returns the next two.
            Assert.Equal(new[] { "java two", "net one" }, Titles(m_Article.Search(2, 2, 0, false, 0, "")));
            // Page 0 with size 0 returns every match without paging.
            Assert.Equal(4, m_Article.Search(0, 0, 0, false, 0, "").Length);

            // The counts apply the same filters as Search, without paging; a null title again
            // filters nothing.
            Assert.Equal(4, m_Article.SearchCount(0, false, 0, ""));
            Assert.Equal(3, m_Article.SearchCount(1, false, 0, null));
            Assert.Equal(2, m_Article.SearchCount(0, true, 0, ""));
            Assert.Equal(1, m_Article.SearchCount(0, false, 7, ""));
            Assert.Equal(2, m_Article.SearchCount(1, false, 0, " net "));
        }

        [Fact]
        public void SetReadedLowersUnRead()
        {
            ArticleInfo a = AddArticle(1, "a", 1);
            AddArticle(2, "b", 1);
            // GetUnRead(0) counts all feeds. After a is marked read, feed 1 has none unread and
            // the total drops from 2 to 1.
            Assert.Equal(2, m_Article.GetUnRead(0));
            m_Article.SetReaded(a.ID);
            Assert.Equal(0, m_Article.GetUnRead(1));
            Assert.Equal(1, m_Article.GetUnRead(0));
        }

        [Fact]
        public void DeleteByDateKeepsFavourites()
        {
            AddArticle(1, "old", 1);
            AddArticle(1, "old fav", 1, true);
            AddArticle(1, "new", 10);
            // The cutoff falls between the articles at 1 and the one at 10: the old one is
            // deleted, while the favourite stays whatever its age.
            m_Article.Delete(new DateTime(2020, 1, 5));
            Assert.Equal(new[] { "new", "old fav" }, Titles(m_Article.Search(1, 10, 0, false, 0, "")));
        }

        [Fact]
        public void DeleteByIdRemovesSavedCopy()
        {
            ArticleInfo a = AddArticle(1, "a", 1);
            // The saved copy lives at Rss_Mht/<ID>.mht under the program's base directory, and
            // deleting the article removes that file.
            string strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rss_Mht");
            Directory.CreateDirectory(strFolder);
            string strMht = Path.Combine(strFolder, a.ID + ".mht");
            File.WriteAllText(strMht, "mht");
            m_Article.Delete(a.ID);
            Assert.False(File.Exists(strMht));
            Assert.Equal(0, m_Article.SearchCount(0, false, 0, ""));
        }

        [Fact]
        public void GetUnTipMarksFetchedNotified()
        {
            AddArticle(1, "a", 1);
            AddArticle(1, "b", 2);
            AddArticle(1, "c", 3);
            // All three articles start un-notified. Each GetUnTip(2) call returns up to two of the
            // newest and marks them notified, so the next call gets the one left and the third
            // gets nothing.
            Assert.Equal(3, m_Article.GetUnTipCount());
            Assert.Equal(new[] { "c", "b" }, Titles(m_Article.GetUnTip(2)));
            Assert.Equal(new[] { "a" }, Titles(m_Article.GetUnTip(2)));
            Assert.Empty(m_Article.GetUnTip(2));
            Assert.Equal(0, m_Article.GetUnTipCount());
        }

        [Fact]
        public void AttentionListsFavourites()
        {
            ArticleInfo a = AddArticle(1, "a", 1), b = AddArticle(1, "b", 2), c = AddArticle(1, "c", 3);
            m_Article.Attention(a.ID);
            m_Article.Attention(b.ID);
            m_Article.Attention(c.ID);
            // UnAttention undoes c, leaving a and b in both counts.
            m_Article.UnAttention(c.ID);
            Assert.Equal(2, m_Article.AttentionCount());
            Assert.Equal(2, m_Article.MyAttentionCount());
            Assert.Equal(new[] { "b", "a" }, Titles(m_Article.Attention(1, 10)));
            // Page 2 of size 1 is the older favourite, a; MyAttention pages the same favourites,
            // so its first page of size 1 is b.
            Assert.Equal(new[] { "a" }, Titles(m_Article.Attention(2, 1)));
            Assert.Equal(new[] { "b" }, Titles(m_Article.MyAttention(1, 1)));
        }

        [Fact]
        public void TagListsTaggedArticles()
        {
            TagInfo tag = new TagInfo { TagName = "技术" };
            new RSS.DAL.Tag().Add(tag);
            ArticleInfo a = AddArticle(1, "a", 1), b = AddArticle(1, "b", 2);
            AddArticle(1, "c", 3);
            new ArticleTag().Add(a.ID, tag.ID);
            new ArticleTag().Add(b.ID, tag.ID);
            // Only a and b carry the tag, so c is not counted.
            Assert.Equal(2, m_Article.TagCount(tag.ID));
            Assert.Equal(new[] { "b", "a" }, Titles(m_Article.Tag(1, 10, tag.ID)));
            // Page 2 of size 1 holds the older tagged article, a.
            Assert.Equal(new[] { "a" }, Titles(m_Article.Tag(2, 1, tag.ID)));
        }
    }
}
