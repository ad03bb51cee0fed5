/*
 * Pairs a display title with any value; ToString returns only the title, so anything that shows
 * the item as text shows Title while Value carries the payload.
 */
namespace RSS.Model
{
    /// <summary>
    /// 列表显示项
    /// </summary>
    public class ListItem
    {
        private string m_Title;
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        private object m_Value;
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public override string ToString()
        {
            return m_Title;
        }


        public ListItem(string strTitle, object value)
        {
            this.m_Title = strTitle;
            this.m_Value = value;
        }
    }
}
