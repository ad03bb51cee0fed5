/*
 * Drives the article list screen end to end. Each test opens FormMain through FormTest.Start on
 * the database the constructor seeds, then acts as a user would: it selects tree nodes and rows,
 * and clicks links and menu items through reflection. Any modal dialog is answered by a handler
 * set up with Answer before the click that opens it. Assertions read both the controls (tree
 * counts, grid titles, labels, pager) and the data layer, so each change is checked on screen and
 * in storage.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RSS.DAL;
using RSS.Model;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace RSS.Tests
{
    /// <summary>
    /// The article list screen, through FormMain as the program starts it.
    /// </summary>
    public class ArticleListTests : FormTest
    {
        /// <summary>
        /// Their Id values are read right after Rss.Add, so Add must fill them in.
        /// </summary>
        private RssInfo m_Feed1, m_Feed2;

        /// <summary>
        /// Seeds two feeds with three articles: feed 1 has two, the second of them a favourite, and
        /// feed 2 has one. The third AddArticle argument sets the order, so the list shows newest
        /// first as net 三, java 二, net 一, and all three start unread.
        /// </summary>
        public ArticleListTests()
        {
            m_Feed1 = new RssInfo { Title = "博客", Url = "http://a/1" };
            m_Feed2 = new RssInfo { Title = "新闻", Url = "http://a/2" };
            new Rss().Add(m_Feed1);
            new Rss().Add(m_Feed2);
            AddArticle(m_Feed1.Id, "net 一", 1);
            AddArticle(m_Feed1.Id, "java 二", 2, true);
            AddArticle(m_Feed2.Id, "net 三", 3);
        }

        /// <summary>
        /// Child nodes of the root 所有 node hold one subscription each, in the order the feeds were
        /// added.
        /// </summary>
        private TreeNode FeedNode(int index)
        {
            return Tree.Nodes[0].Nodes[index];
        }

        [Fact]
        public void ListsAllThenOneSubscription()
        {
            Start();
            // The root shows the unread total across feeds (3), and each feed node shows its own
            // count, 2 for 博客 and 1 for 新闻.
            Assert.Equal("所有(3)", Tree.Nodes[0].Text);
            Assert.Equal(new[] { "博客(2)", "新闻(1)" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "net 三", "java 二", "net 一" }, GridTitles());
            // Row 0 is unread and is expected in bold; its font is checked only after Refresh
            // repaints the grid.
            Grid.Refresh();
            Assert.True(Grid.Rows[0].DefaultCellStyle.Font.Bold);

            // Selecting the 博客 node narrows the grid to that feed, and lblMsg shows the feed title
            // with its 2 unread.
            Tree.SelectedNode = FeedNode(0);
            Assert.Equal(new[] { "java 二", "net 一" }, GridTitles());
            Assert.Equal("博客  2条未读", Field<Label>(m_List, "lblMsg").Text);
        }

        [Fact]
        public void SearchesByTitleTagAndFavourite()
        {
            // The tag goes on article ID 1, the first one seeded (net 一), so later only that row
            // passes the tag filter.
            TagInfo tag = new TagInfo { TagName = "技术" };
            new RSS.DAL.Tag().Add(tag);
            new ArticleTag().Add(1, tag.ID);
            Start();
            // The padded text still matches both net titles, so the search trims it before
            // matching.
            Field<TextBox>(m_List, "txtTitle").Text = " net ";
            Field<Button>(m_List, "btnSearch").PerformClick();
            Assert.Equal(new[] { "net 三", "net 一" }, GridTitles());

            // With the favourite box checked and the title cleared, only the seeded favourite java
            // 二 remains.
            Field<CheckBox>(m_List, "chkAttention").Checked = true;
            Field<TextBox>(m_List, "txtTitle").Text = "";
            Field<Button>(m_List, "btnSearch").PerformClick();
            Assert.Equal(new[] { "java 二" }, GridTitles());

            Field<CheckBox>(m_List, "chkAttention").Checked = false;
            // Index 1 selects the tag added above; the one row found shows that tag in its tag
            // column.
            Field<ComboBox>(m_List, "cmbTag").SelectedIndex = 1;
            Field<Button>(m_List, "btnSearch").PerformClick();
            Assert.Equal(new[] { "net 一" }, GridTitles());
            Assert.Equal("技术", Grid.Rows[0].Cells["tag"].Value);
        }

        [Fact]
        public void PagesThroughPager()
        {
            // Thirty newer articles in feed 2, at orders 10 to 39, make 33 in all, more than the
            // first page holds.
            for (int i = 0; i < 30; i++)
            {
                AddArticle(m_Feed2.Id, "p" + i, 10 + i);
            }
            Start();
            Pager pager = Field<Pager>(m_List, "pager1");
            // The first page of the list shows 30 rows.
            Assert.Equal(30, Grid.Rows.Count);
            // Page 2 holds the three seeded articles left over, 33 minus 30, oldest of all.
            ClickLink(Field<LinkLabel>(pager, "lnkNext"));
            Assert.Equal(new[] { "net 三", "java 二", "net 一" }, GridTitles());
            Assert.Equal("第 2/2 页 共 33 条", Field<Label>(pager, "lblInfo").Text);
            ClickLink(Field<LinkLabel>(pager, "lnkFirst"));
            // p29 has the highest order, 39, so it heads the first page again.
            Assert.Equal("p29", GridTitles()[0]);
        }

        [Fact]
        public void SelectingMarksReadAndLowersCounts()
        {
            Start();
            // Row 1 is java 二 from 博客. Selecting it marks it read, so feed 1 drops from 2 unread
            // to 1 and the root from 3 to 2, and lblMsg reports the root total.
            Grid.Rows[1].Selected = true;
            Assert.Equal(1, m_Article.GetUnRead(m_Feed1.Id));
            Assert.Equal("所有(2)", Tree.Nodes[0].Text);
            Assert.Equal("博客(1)", FeedNode(0).Text);
            Assert.Equal("所有  2条未读", Field<Label>(m_List, "lblMsg").Text);

            // lblNext moves the selection to row 2 (net 一) and marks it read too, leaving only net
            // 三 unread.
            ClickLink(Field<LinkLabel>(m_List, "lblNext"));
            Assert.Equal(2, Grid.SelectedRows[0].Index);
            Assert.Equal("所有(1)", Tree.Nodes[0].Text);
            Assert.Equal(0, m_Article.GetUnRead(m_Feed1.Id));
            // Going back to row 1, which is already read, leaves the counts unchanged.
            ClickLink(Field<LinkLabel>(m_List, "lblPrev"));
            Assert.Equal(1, Grid.SelectedRows[0].Index);
            Assert.Equal("所有(1)", Tree.Nodes[0].Text);
        }

        [Fact]
        public void ImageCellTogglesFavourite()
        {
            Start();
            int column = Grid.Columns["AttentionImg"].Index;
            // OnCellClick is invoked as the grid would invoke it on a click. The image cell makes
            // row 0 (net 三) a favourite beside the seeded java 二, giving 2, and its IsAttention
            // cell turns true.
            Call(Grid, "OnCellClick", new DataGridViewCellEventArgs(column, 0));
            Assert.Equal(2, m_Article.AttentionCount());
            Assert.Equal(true, Grid.Rows[0].Cells["IsAttention"].Value);
            // A second click on row 0 clears that favourite again, and a click on row 1 clears the
            // seeded one, leaving none.
            Call(Grid, "OnCellClick", new DataGridViewCellEventArgs(column, 0));
            Call(Grid, "OnCellClick", new DataGridViewCellEventArgs(column, 1));
            Assert.Equal(0, m_Article.AttentionCount());
        }

        [Fact]
        public void OpensArticleAsDocumentTab()
        {
            Start();
            // lblOpen opens the selected row, net 三, as a FormArticleDetail document whose text is
            // the article title.
            Grid.Rows[0].Selected = true;
            ClickLink(Field<LinkLabel>(m_List, "lblOpen"));
            DockPanel dockPanel = Field<DockPanel>(m_FormMain, "dockPanel1");
            FormArticleDetail detail = dockPanel.Documents.OfType<FormArticleDetail>().Single();
            Assert.Equal("net 三", detail.Text);
            // Opening the same article again adds no second window.
            ClickLink(Field<LinkLabel>(m_List, "lblOpen"));
            Assert.Single(dockPanel.Documents.OfType<FormArticleDetail>());
            // Closing the document also removes it from the list's m_htOpenedWindow table.
            detail.Close();
            Assert.Empty(Field<System.Collections.Hashtable>(m_List, "m_htOpenedWindow"));
        }

        [Theory]
        [InlineData("技术", 1)]
        [InlineData("新标签", 2)]
        public void TagsSelectedRowsThroughFormSetTag(string strName, long tagId)
        {
            // With 技术 already saved, the first case reuses it (one tag in total) and the second
            // creates 新标签 (two tags).
            new RSS.DAL.Tag().Add(new TagInfo { TagName = "技术" });
            Start();
            Grid.Rows[0].Selected = true;
            // The answer is set up before the menu click because FormSetTag opens modally, and
            // PerformClick returns only after that dialog closes.
            Answer(f =>
            {
                Field<ComboBox>(f, "cmbTag").Text = strName;
                Field<Button>(f, "btnOK").PerformClick();
            });
            Field<ToolStripMenuItem>(m_List, "menuTag1").PerformClick();
            // Row 0 is article 3, net 三; the tag name shows in its tag cell and is stored for that
            // article.
            Assert.Equal(strName, Grid.Rows[0].Cells["tag"].Value);
            Assert.Equal(strName, new RSS.DAL.Tag().GetArticleTag(3));
            Assert.Equal(tagId, new RSS.DAL.Tag().GetAll().Length);
        }

        [Fact]
        public void SetTagKeepsDialogOpenOnEmptyName()
        {
            // The dialog is shown modelessly so the test keeps control while OK is pressed with
            // the combo box still empty.
            using (RSS.Tag.FormSetTag fst = new RSS.Tag.FormSetTag())
            {
                fst.Show();
                bool bAsked = false;
                // Pressing OK with no name must bring up a modal window; the answer closes it so
                // that PerformClick can return.
                Answer(f => { bAsked = true; f.Close(); });
                Field<Button>(fst, "btnOK").PerformClick();
                Assert.True(bAsked);
                // DialogResult stays None, so the dialog does not close, and no tag is saved.
                Assert.Equal(DialogResult.None, fst.DialogResult);
                Assert.Empty(new RSS.DAL.Tag().GetAll());
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, new string[0])]
        [InlineData(DialogResult.No, new[] { "net 三", "java 二", "net 一" })]
        public void DeletesAfterConfirmation(DialogResult answer, string[] arrLeft)
        {
            Start();
            // A range selection marks only one row read; here none is marked.
            EventHandler selectionChanged = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), m_List, "dgrView_SelectionChanged");
            // The handler is looked up by name on the list and detached only while SelectAll runs,
            // then put back so the rest of the form behaves as usual.
            Grid.SelectionChanged -= selectionChanged;
            Grid.SelectAll();
            Grid.SelectionChanged += selectionChanged;
            // The confirmation answer is queued before the delete click, whose prompt waits for
            // it.
            Answer(f => f.DialogResult = answer);
            Field<ToolStripMenuItem>(m_List, "menuDelete").PerformClick();
            Assert.Equal(arrLeft, GridTitles());
            // Storage is checked too: page 1 of size 10, all feeds, no favourite or tag filter and
            // no title.
            Assert.Equal(arrLeft, m_Article.Search(1, 10, 0, false, 0, "").Select(a => a.Title));
            // After a deletion nothing is unread, so the root shows no count at all; when the
            // articles are kept, all 3 are still unread.
            Assert.Equal(answer == DialogResult.Yes ? "所有" : "所有(3)", Tree.Nodes[0].Text);
        }

        [Fact]
        public void PagerCountsPagesAndDisablesEndLinks()
        {
            // A standalone Pager, separate from the list's, checks the page arithmetic alone.
            using (Pager pager = new Pager())
            {
                // Zero records still show page 1 of 1, with Next and Prev disabled.
                pager.RecordCount = 0;
                Assert.Equal("第 1/1 页 共 0 条", Field<Label>(pager, "lblInfo").Text);
                Assert.False(Field<LinkLabel>(pager, "lnkNext").Enabled);
                Assert.False(Field<LinkLabel>(pager, "lnkPrev").Enabled);
                int paged = 0;
                pager.EventPaging += e => paged = e.NowPage;
                // 41 records give three pages at this pager's page size.
                pager.RecordCount = 41;
                Assert.Equal("第 1/3 页 共 41 条", Field<Label>(pager, "lblInfo").Text);
                // Jumping to the last page raises EventPaging with page 3, disables lnkLast and
                // enables lnkFirst.
                ClickLink(Field<LinkLabel>(pager, "lnkLast"));
                Assert.Equal(3, paged);
                Assert.Equal(3, pager.CurrentPageIndex);
                Assert.False(Field<LinkLabel>(pager, "lnkLast").Enabled);
                Assert.True(Field<LinkLabel>(pager, "lnkFirst").Enabled);
                // Stepping back reports page 2 and makes Next available again.
                ClickLink(Field<LinkLabel>(pager, "lnkPrev"));
                Assert.Equal(2, paged);
                Assert.True(Field<LinkLabel>(pager, "lnkNext").Enabled);
            }
        }
    }
}
