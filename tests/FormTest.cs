using System;
using System.Reflection;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;

namespace RSS.Tests
{
    /// <summary>
    /// Starts FormMain on the test database, as Program does, and reaches its parts.
    /// </summary>
    public abstract class FormTest : TestDatabase
    {
        protected FormMain m_FormMain;
        protected FormArticleList m_List;

        /// <summary>
        /// Shows the main window and waits for the list's first display.
        /// </summary>
        protected void Start()
        {
            m_FormMain = new FormMain();
            m_FormMain.Show();
            m_List = Field<FormArticleList>(m_FormMain, "m_FormArticleList");
            Timer timer = Field<Timer>(m_List, "timer1");
            while (timer.Enabled)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        protected static T Field<T>(object o, string strName)
        {
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a protected or private method, as the control itself would on user input.
        /// </summary>
        protected static void Call(object o, string strName, params object[] args)
        {
            o.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        protected static void ClickLink(LinkLabel link)
        {
            Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        /// <summary>
        /// Runs answer on the next modal window (a dialog or message box) once it shows.
        /// </summary>
        protected static void Answer(Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected DataGridView Grid
        {
            get { return Field<DataGridView>(m_List, "dgrView"); }
        }

        protected string[] GridTitles()
        {
            string[] arr = new string[Grid.Rows.Count];
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = Convert.ToString(Grid.Rows[i].Cells["title"].Value);
            }
            return arr;
        }

        protected TreeView Tree
        {
            get { return Field<TreeView>(m_FormMain, "treeView1"); }
        }

        public override void Dispose()
        {
            if (m_FormMain != null)
            {
                m_FormMain.Dispose();
            }
            base.Dispose();
        }
    }
}
