/*
 * Reads and writes rows of the Article table in SQLite through DBHelper, with row-to-object
 * mapping and the base Add coming from Simples<ArticleInfo>. Each query is built as a string: the
 * title and URL filters are bound as parameters, while numeric ids and paging values are written
 * straight into the SQL. List methods page with "limit offset,count", newest PubDate first, and
 * map each row through GetByDataRow. Three per-row flags hold the state these methods share:
 * IsRead, IsTip (already shown as a new-article notice) and IsAttention (favourited). Deleting an
 * article also removes its saved .mht file.
 */
using System;
using RSS.Model;
using SQLiteSimpleDB;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace RSS.DAL
{
    /// <summary>
    /// 文章数据
    /// </summary>
    public class Article : Simples<ArticleInfo>
    {
        /// <summary>
        /// Public so that Rss and the join queries can name this table without repeating the
        /// literal.
        /// </summary>
        public static readonly string TABLENAME = "Article";

        /// <summary>
        /// 是否在存在
        /// </summary>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        public bool IsExist(long rssId, string strUrl)
        {
            // rssId is concatenated into the SQL but the URL is bound as @url. Any matching row,
            // even one whose id comes back as 0, counts as existing; only a null or DBNull scalar
            // means absent.
            string sql = "select id from " + Article.TABLENAME + " where rssId=" + rssId + " and Url=@url limit 1";
            SQLiteParameter[] parameters = { new SQLiteParameter("@url", strUrl) };
            object obj = DBHelper.ExecuteScalar(sql, parameters);
            if (obj == null || Convert.IsDBNull(obj))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Add(ArticleInfo info)
        {
            // Title and Author pass through Common.Left with limits 1000 and 500 before the base
            // insert. Every article added through this class goes through that step.
            info.Title = Common.Left(info.Title, 1000, true);
            info.Author = Common.Left(info.Author, 500, true);
            return base.Add(info);
        }
        /// <summary>
        /// 获取内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetDescription(long id)
        {
            // Convert.ToString turns a null scalar (no such id) and DBNull (a NULL Description)
            // into an empty string, so the caller cannot tell a missing article from an empty one.
            string sql = "select Description from " + Article.TABLENAME + " where id=" + id + " limit 1";
            object obj = DBHelper.ExecuteScalar(sql);
            return Convert.ToString(obj);
        }
        /// <summary>
        /// 设置文章已经阅读
        /// </summary>
        /// <param name="id"></param>
        public void SetReaded(long id)
        {
            // IsTip is set along with IsRead, so an article the user has opened is no longer
            // counted or returned by GetUnTipCount and GetUnTip.
            string sql = "Update " + Article.TABLENAME + " set IsRead=1,IsTip=1 where id=" + id;
            DBHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 某个订阅下文章总数量
        /// </summary>
        /// <param name="rssId"></param>
        /// <param name="bAttention">是否收藏</param>
        /// <param name="tagId"></param>
        /// <param name="strTitle"></param>
        /// <returns></returns>
        public int SearchCount(long rssId, bool bAttention, long tagId, string strTitle)
        {
            string sql = "";
            object obj = null;
            // A positive tagId switches to an inner join on ArticleTag, so only articles linked to
            // that tag are counted. Zero or negative means no tag filter.
            if (tagId <= 0)
            {
                // "where 1=1" gives every optional filter below a WHERE clause to append "and ..."
                // to. The alias a is kept in both branches so the filters work in either query.
                sql = "select count(1) from " + Article.TABLENAME + " a where 1=1 ";
            }
            else
            {
                sql = "select count(1) from " + Article.TABLENAME + " a inner join " + ArticleTag.TABLENAME + " at on a.id=at.ArticleId where at.TagId="+tagId;
            }
            if (bAttention)
            {
                sql += " and a.IsAttention=1";
            }
            // Any nonzero rssId filters here, negative values included. A value of 0 counts across
            // every subscription.
            if (rssId != 0)
            {
                sql += " and a.RssID=" + rssId;
            }
            if (strTitle != null && strTitle.Trim() != "")
            {
                sql += " and a.Title like @title";
                // The trimmed title is wrapped in % for a substring LIKE. For example, " news "
                // becomes "%news%". A title that is blank after trimming adds no filter and takes
                // the unparameterised path below.
                SQLiteParameter[] parms = { new SQLiteParameter("@title", '%' + strTitle.Trim() + '%') };
                obj = DBHelper.ExecuteScalar(sql, parms);
            }
            else
            {
                obj = DBHelper.ExecuteScalar(sql);
            }
            // A null or DBNull count is reported as 0.
            if (obj == null || Convert.IsDBNull(obj)) { return 0; }
            return Convert.ToInt32(obj);

        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="nowPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="rssId"></param>
        /// <param name="bAttention">是否收藏</param>
        /// <param name="tagId"></param>
        /// <param name="strTitle"></param>
        public ArticleInfo[] Search(int nowPage, int pageSize, long rssId, bool bAttention, long tagId, string strTitle)
        {
            // Out-of-range paging is corrected rather than rejected. A pageSize below 1 becomes
            // 30, and a nowPage below 1 becomes the first page.
            if (pageSize < 1) { pageSize = 30; }
            if (nowPage < 1) { nowPage = 1;}
            string sql;
            if (tagId <= 0)
            {
                // The left joins keep articles that have no ArticleTag row; their tagName comes
                // back as NULL.
                sql = "select a.*,tag.tagName from " + Article.TABLENAME + " a left join " + ArticleTag.TABLENAME + " at on a.id=at.ArticleId left join tag on tag.id=at.TagId";

            }
            else
            {
                // With a tag requested, the first join is inner, and the at.TagId filter added
                // below narrows it to that tag.
                sql = "select a.*,tag.tagName from " + Article.TABLENAME + " a join " + ArticleTag.TABLENAME + " at on a.id=at.ArticleId left join tag on tag.id=at.TagId";
            }
            string strWhere = " where 1=1 ";
            SQLiteParameter[] parms = new SQLiteParameter[0];

            if (bAttention) { strWhere += " and a.IsAttention=1";
            }
            if (tagId > 0)
            {
                strWhere += " and at.TagId=" + tagId;
            }
            string strOrder = " order by a.PubDate desc";
            if (rssId > 0)
            {
                strWhere += " and a.RssID=" + rssId;
            }
            if (strTitle != null && strTitle.Trim() != "")
            {
                strWhere += " and a.Title like @title";
                parms = new SQLiteParameter[] { new SQLiteParameter("@title", "%" + strTitle.Trim() + "%") };
            }
            // Offset is (nowPage - 1) * pageSize. For example, nowPage 3 with pageSize 20 gives
            // "limit 40,20", which is rows 41 to 60 in PubDate-descending order.
            sql += strWhere + strOrder + " limit " + (nowPage - 1) * pageSize + "," + pageSize;
            DataSet ds = DBHelper.ExecuteDataset(sql, parms);
            ArticleInfo[] arr = new ArticleInfo[] { };
            // With no rows the empty array set above is returned, never null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                arr = new ArticleInfo[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    arr[i++] = GetByDataRow(row);
                }
            }
            ds.Tables[0].Dispose();
            ds.Dispose();
            ds = null;
            return arr;
        }
        /// <summary>
        /// 获取未读数量(rssid=0 所有)
        /// </summary>
        /// <returns></returns>
        public long GetUnRead(long rssId)
        {
            // Only positive rssId values filter, so 0 or a negative value counts unread articles
            // across all subscriptions.
            string sql = "select count(1) from " + Article.TABLENAME + " where IsRead=0";
            if (rssId > 0) { sql += " and RssID=" + rssId; }
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj == null || Convert.IsDBNull(obj)) { return 0; }
            return Convert.ToInt64(obj);
        }
        /// <summary>
        /// 删除某日期之前的记录
        /// </summary>
        /// <param name="endDate"></param>
        public void Delete(DateTime endDate)
        {
            long id = 0;
            string sql;
            SQLiteParameter[] parms;
            DataTable dt;
            do
            {
                // Deletes in batches of 500 using keyset paging. Each query takes ids above the
                // last one deleted, in ascending order. The loop repeats while a batch comes back
                // full, so 1200 matches run as 500, 500, 200 and then stop. Favourited articles
                // (IsAttention=1) are never selected and so are kept.
                sql = "select id from " + Article.TABLENAME + " where PubDate<@endDate and IsAttention<>1 and id>" + id + "  order by id asc limit 500";
                parms = new SQLiteParameter[] { new SQLiteParameter("@endDate",endDate) };
                // endDate is bound as a parameter, so the comparison with PubDate depends on how
                // the SQLite provider stores and formats DateTime values.
                dt = DBHelper.ExecuteDataset(sql, parms).Tables[0];
                if (dt.Rows.Count == 0) { return; }
                foreach (DataRow row in dt.Rows)
                {
                    id = Convert.ToInt64(row["id"]);
                    // Going through Delete(long) per row, rather than one bulk delete, is what
                    // removes each article's .mht file along with the row.
                    Delete(id); //当删除一条文章后，关联删除mht
                }
            } while (dt.Rows.Count >= 500);
           
           
        }
        /// <summary>
        ///删除文章 根据ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public void Delete(long id)
        {
            // The file is touched only when the delete reports at least one affected row. Calling
            // this again for an id that is already gone does nothing.
            string sql = "delete from " + Article.TABLENAME + " where id=" + id;
            if (DBHelper.ExecuteNonQuery(sql) > 0)
            {
                // The file path is {BaseDirectory}/Rss_Mht/{id}.mht. For example, article 42 maps
                // to Rss_Mht/42.mht under the application's base directory.
                string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rss_Mht");
                folder = System.IO.Path.Combine(folder, id + ".mht");
                if (File.Exists(folder)) { File.Delete(folder); }
            }
        }

        /// <summary>
        /// 获取未提醒的数量
        /// </summary>
        /// <returns></returns>
        public int GetUnTipCount()
        {
            // Counts articles not yet announced. The scalar goes straight to Convert.ToInt32 with
            // no null/DBNull check here.
            string sql = "select count(1) from " + Article.TABLENAME + " where IsTip=0";
            object obj =DBHelper.ExecuteScalar(sql);
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 未提醒新文章
        /// </summary>
        /// <param name="recordCount"></param>
        public ArticleInfo[] GetUnTip(int recordCount)
        {
 
            // Returns up to recordCount of the newest unannounced articles and marks exactly those
            // as announced. A second call does not return them again.
            string sql = "select * from " + Article.TABLENAME + " where IsTip=0 order by PubDate desc limit " + recordCount;
            DataSet ds = DBHelper.ExecuteDataset(sql);
            ArticleInfo[] arr = new ArticleInfo[] { };
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                string ids = "";
                arr = new ArticleInfo[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    arr[i++] = GetByDataRow(row);
                    // Builds a comma list of ids. Rows with ids 5 and 9 give "5,9," and then "5,9"
                    // after the TrimEnd, producing "in(5,9)".
                    ids += row["id"] + ",";
                }
                ids = ids.TrimEnd(',');
                //设置已经提醒
                sql = "update " + Article.TABLENAME + " set IsTip=1 where id in(" + ids + ")";
                // This update runs only when rows were found, so an empty result issues no
                // statement.
                DBHelper.ExecuteNonQuery(sql);
            }
            return arr;
        }
        /// <summary>
        /// 设置文章收藏
        /// </summary>
        /// <param name="id"></param>
        public void Attention(long id)
        {
            // Attention(long) and UnAttention(long) flip IsAttention to 1 or 0. This flag decides
            // which articles are kept by Delete(DateTime) and by Rss.Delete with type 1.
            string sql = "update " + Article.TABLENAME + " set IsAttention=1 where id=" + id;
            DBHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 取消收藏
        /// </summary>
        public void UnAttention(long id)
        {
            string sql = "update " + Article.TABLENAME + " set IsAttention=0 where id=" + id;
            DBHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 收藏数量
        /// </summary>
        public int AttentionCount()
        {
            // Same count as MyAttentionCount, except there is no null/DBNull guard before the
            // conversion.
            string sql = "select count(1) from " + Article.TABLENAME + " where IsAttention=1";
            object obj = DBHelper.ExecuteScalar(sql);
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 收藏
        /// </summary>
        public ArticleInfo[] Attention(int nowPage, int pageSize)
        {
            // Favourites with their tag name, using full table names instead of aliases. nowPage
            // is not clamped here: nowPage 1 with pageSize 10 gives "limit 0,10". The left joins
            // keep untagged favourites.
            string sql = "select " + Article.TABLENAME + ".* ,tag.tagName from " + Article.TABLENAME + " left join "
                + ArticleTag.TABLENAME + " on " + Article.TABLENAME + ".id=ArticleTag.ArticleId left join tag on tag.id="+ArticleTag.TABLENAME+".TagId where IsAttention=1 order by " + Article.TABLENAME + ".PubDate desc limit " + ((nowPage - 1) * pageSize) + "," + pageSize;
            DataSet ds = DBHelper.ExecuteDataset(sql);
            ArticleInfo[] arr = new ArticleInfo[] { };
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                arr = new ArticleInfo[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    arr[i++] = GetByDataRow(row);
                }
            }
            ds.Tables[0].Dispose();
            ds.Dispose();
            ds = null;
            return arr;
        }
        /// <summary>
        /// 根据标签-文章数量
        /// </summary>
        /// <param name="tagId"></param>
        /// <returns></returns>
        public int TagCount(long tagId)
        {
            // Inner join, so only articles with an ArticleTag row for tagId count. Returns 0 for a
            // null or DBNull result.
            string sql = "select count(1) from " + Article.TABLENAME + " a join " + ArticleTag.TABLENAME + " t on  a.id=t.ArticleId where t.TagId=" + tagId;
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj == null || Convert.IsDBNull(obj)) { return 0; }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 根据标签
        /// </summary>
        public ArticleInfo[] Tag(int nowPage, int pageSize, long tagId)
        {
            // Both joins are inner, so an article appears only when its link row points at an
            // existing Tag row. Paging follows the same offset formula as Search, without
            // clamping.
            string sql = "select a.*,tag.tagName from " + Article.TABLENAME + " a join " + ArticleTag.TABLENAME + " t on  a.id=t.ArticleId join Tag on tag.id=t.TagId where t.TagId=" + tagId 
                + "  order by a.PubDate desc limit " + ((nowPage - 1) * pageSize) + "," + pageSize;
            DataSet ds = DBHelper.ExecuteDataset(sql);
            ArticleInfo[] arr = new ArticleInfo[] { };
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                arr = new ArticleInfo[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    arr[i++] = GetByDataRow(row);
                }
            }
            ds.Tables[0].Dispose();
            ds.Dispose();
            ds = null;
            return arr;
        }

        /// <summary>
        /// 我的收藏数量
        /// </summary>
        public int MyAttentionCount()
        {
            string sql = "select count(1) from " + Article.TABLENAME + " where IsAttention=1";
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj == null || Convert.IsDBNull(obj)) { return 0; }
            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// 我的收藏
        /// </summary>
        public ArticleInfo[] MyAttention(int nowPage, int pageSize)
        {
            // Favourites without the tag join, so rows carry no tagName column. Paging is
            // unclamped, as in Attention.
            string sql = "select * from " + Article.TABLENAME + " where IsAttention=1" 
                + "  order by " + Article.TABLENAME + ".PubDate desc limit " + ((nowPage - 1) * pageSize) + "," + pageSize;
            DataSet ds = DBHelper.ExecuteDataset(sql);
            ArticleInfo[] arr = new ArticleInfo[] { };
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                arr = new ArticleInfo[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    arr[i++] = GetByDataRow(row);
                }
            }
            ds.Tables[0].Dispose();
            ds.Dispose();
            ds = null;
            return arr;
        }

        /// <summary>
        /// 文章是否抓取（同一个RSS中链接一样则不用抓取）
        /// </summary>
        /// <param name="rssId"></param>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        public bool IsUrlExist(long rssId, string strUrl)
        {
            // Runs the same query as IsExist with the same parameters. A URL already stored under
            // this RssID returns true, and the article need not be fetched again.
            string sql = "select id from " + Article.TABLENAME + " where RssID=" + rssId + " and Url=@url limit 1";
            System.Data.SQLite.SQLiteParameter[] parameters = { new System.Data.SQLite.SQLiteParameter("@url", strUrl) };
            object obj = DBHelper.ExecuteScalar(sql, parameters);
            if (obj == null || Convert.IsDBNull(obj))
            {
                return false;
            }
            return true;
        }
    }
}
