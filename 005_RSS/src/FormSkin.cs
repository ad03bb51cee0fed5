using WeifenLuo.WinFormsUI.Docking;

namespace RSS
{
    /// <summary>
    /// 停靠窗口的基类
    /// </summary>
    public class FormSkin : DockContent
    {
    }
}
