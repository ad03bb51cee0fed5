/*
 * Tests the favourites sync library against a local upload server started for each test on a free
 * loopback port, with the favourites folder under a temporary HOME. The constructor sets the
 * static state that UpdateSC and UploadUrl share across the process: the service address in the
 * library's settings, an empty table of handled addresses, the tree and grid that LoadSc and
 * Display fill, an empty keyword and the logged-in user. Tests then upload, list, filter and
 * download entries through that server. Dispose stops the server and deletes upload.dat.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SCUpdate;
using SCUpdate.com._renvolio.www;
using UploadService;
using Xunit;

namespace RSS.Tests
{
    /// <summary>
    /// SCUpdate against the service stand-in, with favourites in a temporary HOME.
    /// </summary>
    public class SCUpdateTests : IDisposable
    {
        private readonly UploadServer m_Server;
        private readonly string m_strFavorites = LocalFavorites.GetFavoriteFolder();
        private readonly TreeView m_Tree = new TreeView();
        private readonly DataGridView m_Grid = new DataGridView();
        private readonly CurrentUser m_User = new CurrentUser { UserName = "demo", Password = "pw" };

        public SCUpdateTests()
        {
            // The favourites folder is deleted below, so a folder outside the temp path stops the
            // test before anything is removed.
            if (!m_strFavorites.StartsWith(Path.GetTempPath()))
            {
                throw new InvalidOperationException("run the tests with -e HOME=$(mktemp -d), not in a real home");
            }
            if (Directory.Exists(m_strFavorites))
            {
                Directory.Delete(m_strFavorites, true);
            }
            // Binding to port 0 lets the system pick a free port, which is then released so the
            // server can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_Server = new UploadServer(port, new[] { "demo:pw", "other:x" });
            m_Server.Start();
            SetServiceUrl(m_Server.Url);

            // The record of handled addresses is one table for the whole process.
            typeof(UploadUrl).GetField("m_htUploadUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Hashtable());
            m_Grid.Columns.Add("title", "标题");
            m_Grid.Columns.Add("url", "网址");
            m_Grid.AllowUserToAddRows = false;
            UpdateSC.TreeSCType = m_Tree;
            UpdateSC.dgrView = m_Grid;
            UpdateSC.KeyWord = "";
            UpdateSC.User = m_User;
        }

        /// <summary>
        /// Points the application setting at the service, as a host's app.config does.
        /// </summary>
        private static void SetServiceUrl(string strUrl)
        {
            // The generated Settings class is reached by reflection and its service address entry
            // is overwritten for the whole process; the next test's constructor sets it again.
            object settings = typeof(SC).Assembly.GetType("SCUpdate.Properties.Settings").GetProperty("Default").GetValue(null, null);
            ((System.Configuration.ApplicationSettingsBase)settings)["SCUpdate_com_renvolio_www_Upload"] = strUrl;
        }

        private void WriteShortcut(string strFolder, string strTitle, string strUrl)
        {
            string strDir = Path.Combine(m_strFavorites, strFolder);
            Directory.CreateDirectory(strDir);
            // Writes an internet shortcut file with CRLF line ends; an empty folder name puts it
            // straight in the favourites folder.
            File.WriteAllText(Path.Combine(strDir, strTitle + ".url"), "[InternetShortcut]\r\nURL=" + strUrl + "\r\n");
        }

        private string[] GridTitles()
        {
            return m_Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["title"].Value).ToArray();
        }

        [Fact]
        public void CheckUserRightAndWrong()
        {
            string strMsg;
            // A good login gives 1 and an empty message, a wrong password gives 0 and a message.
            Assert.Equal(1, UpdateSC.CheckUser("demo", "pw", out strMsg));
            Assert.Equal("", strMsg);
            Assert.Equal(0, UpdateSC.CheckUser("demo", "bad", out strMsg));
            Assert.NotEmpty(strMsg);
            // An unknown user makes listing types throw, while an upload with a wrong password
            // just returns false.
            Assert.Throws<Exception>(() => SC.GetScType(new CurrentUser { UserName = "nobody" }));
            Assert.False(SC.UploadSc(new CurrentUser { UserName = "demo", Password = "bad" }, "t", "http://a/", "", true));
        }

        [Fact]
        public void NetworkCheckPingsTheServiceHost()
        {
            bool bOK;
            Ping.PingH("127.0.0.1", out bOK);
            Assert.True(bOK);
            // With a host that cannot be reached, CheckUser returns 0 and leaves the message
            // empty, unlike a wrong password.
            SetServiceUrl("http://no-such-host.invalid/Upload.asmx");
            string strMsg;
            Assert.Equal(0, UpdateSC.CheckUser("demo", "pw", out strMsg));
            Assert.Equal("", strMsg);
        }

        [Fact]
        public void UploadLocalUrlSendsEachShortcutOnce()
        {
            WriteShortcut("", "首页", "http://a/home");
            // The trailing carriage return in this address is expected to be gone from the
            // uploaded entry.
            WriteShortcut("技术", "Daily News", "http://a/news\r");
            // A refused upload is not recorded as done and goes again with the right login.
            UpdateSC.User = new CurrentUser { UserName = "demo", Password = "bad" };
            UpdateSC.UploadLocalUrl();
            UpdateSC.User = m_User;
            UpdateSC.UploadLocalUrl();
            // The third run finds both addresses recorded and sends nothing, so the server holds
            // two entries.
            UpdateSC.UploadLocalUrl();
            SCDown[] arr = SC.GetSc(m_User, -1);
            // A shortcut in the root folder has type 0 and no type name; one in a subfolder takes
            // the folder name as its type, here with id 1.
            Assert.Equal(new[] { "Daily News|http://a/news|1|技术", "首页|http://a/home|0|" },
                arr.Select(s => s.Title + "|" + s.Url + "|" + s.TypeId + "|" + s.TypeName).OrderBy(s => s));
            Assert.Equal("技术", SC.GetScType(m_User).Single().Title);
        }

        [Fact]
        public void LoadScFillsTreeAndDisplayFilters()
        {
            SC.UploadSc(m_User, "Daily News", "http://a/1", "新闻", true);
            SC.UploadSc(m_User, "Weekly", "http://a/2", "新闻", true);
            SC.UploadSc(m_User, "首页", "http://a/3", "", true);
            UpdateSC.LoadSc();
            TreeNode root = m_Tree.Nodes[0];
            Assert.Equal("所有", root.Text);
            // Entries with an empty type fall under 默认分类, listed beside each named type.
            Assert.Equal(new[] { "默认分类", "新闻" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Daily News", "Weekly", "首页" }, GridTitles());

            m_Tree.SelectedNode = root.Nodes[1];
            UpdateSC.Display();
            Assert.Equal(new[] { "Daily News", "Weekly" }, GridTitles());
            // The keyword is trimmed and matched without regard to case, so it keeps Daily News
            // and drops Weekly.
            UpdateSC.KeyWord = " NEWS ";
            UpdateSC.Display();
            Assert.Equal(new[] { "Daily News" }, GridTitles());
            UpdateSC.DisplaySC(0, "");
            Assert.Equal(new[] { "首页" }, GridTitles());
        }

        [Fact]
        public void DownLoadScWritesMissingShortcuts()
        {
            WriteShortcut("", "已有", "http://a/have");
            SC.UploadSc(m_User, "已有 改名", "http://a/have", "", true);
            SC.UploadSc(m_User, "a/b:c*d?\"<e>|", "http://a/1", "技术", true);
            SC.UploadSc(m_User, new string('x', 40), "http://a/2", "", true);
            SC.UploadSc(m_User, "逃逸", "http://a/3", "..\\x", true);
            UpdateSC.DownLoadSc(-1);

            Assert.Equal("[InternetShortcut]" + Environment.NewLine + "URL=http://a/1" + Environment.NewLine,
                File.ReadAllText(Path.Combine(m_strFavorites, "技术", "abcde.url")));
            // A 40-character title is cut to 30 characters plus three dots before the .url ending.
            Assert.True(File.Exists(Path.Combine(m_strFavorites, new string('x', 30) + "....url")));
            string strEscaped = Directory.GetFiles(Path.GetDirectoryName(m_strFavorites), "逃逸.url", SearchOption.AllDirectories).Single();
            // A type name with parent-folder steps still puts its shortcut inside the favourites
            // folder.
            Assert.StartsWith(m_strFavorites + Path.DirectorySeparatorChar, strEscaped);
            // The address already present locally is not written again, so three new files sit
            // beside the old one.
            Assert.Equal(4, LocalFavorites.GetFavorite().Count);
        }

        [Fact]
        public void CurrentUserSavesLoadsAndClears()
        {
            new CurrentUser { UserName = "demo", Password = "secret-password" }.Save();
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "currentUser.dat");
            // The saved file must not hold the password as plain UTF-8 text.
            Assert.DoesNotContain("secret-password", System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(strFile)));
            m_User.Save();
            CurrentUser loaded = CurrentUser.CreateInstance();
            Assert.Equal("demo", loaded.UserName);
            Assert.Equal("pw", loaded.Password);
            // Clear empties the saved login, so the next load has an empty user name.
            loaded.Clear();
            Assert.Equal("", CurrentUser.CreateInstance().UserName);
        }

        [Fact]
        public void SavedFilesDefaultOnBadFile()
        {
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scsettings.dat");
            File.WriteAllText(strFile, "not a settings file");
            UploadSettings settings = UploadSettings.CreateInstance();
            File.Delete(strFile);
            // An unreadable scsettings.dat gives the defaults, with all four flags on.
            Assert.True(settings.AutoUpload && settings.AutoDownload && settings.IsPublic && settings.AutoRun);

            // The record of handled addresses loads when UploadUrl is first used.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upload.dat"), "not a record");
            // Running the static initializer again reloads upload.dat, which here is unreadable
            // and gives an empty table.
            typeof(UploadUrl).TypeInitializer.Invoke(null, null);
            Assert.False(UploadUrl.IsExist("http://a/"));
        }

        [Fact]
        public void SerializeHelperRefusesOtherTypes()
        {
            Hashtable ht = new Hashtable { { "http://a/", 1 } };
            Assert.Equal(1, ((Hashtable)SCUpdate.SerializeHelper.DeserializeObject(SCUpdate.SerializeHelper.SerializeObject(ht)))["http://a/"]);
            byte[] data = SCUpdate.SerializeHelper.SerializeObject(new ArrayList { 1 });
            // Only a Hashtable is accepted back; another type throws SerializationException.
            Assert.Throws<SerializationException>(() => SCUpdate.SerializeHelper.DeserializeObject(data));
        }

        [Fact]
        public void MD5GivesBase64Digest()
        {
            // A 16-byte MD5 digest in Base64 takes six four-character groups, 24 characters.
            Assert.Equal(24, MD5.MD5Encryption("密码").Length);
            Assert.NotEqual(MD5.MD5Encryption("a"), MD5.MD5Encryption("b"));
        }

        public void Dispose()
        {
            m_Server.Stop();
            // upload.dat holds the record of handled addresses; deleting it keeps one test's
            // uploads from reaching the next.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upload.dat"));
            m_Tree.Dispose();
            m_Grid.Dispose();
        }
    }
}
