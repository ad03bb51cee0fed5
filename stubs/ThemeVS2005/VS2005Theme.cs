// Stand-in for the DockPanelSuite.ThemeVS2005 package, which the NuGet registry here does not serve.
// It is not that theme: it takes DockPanelSuite's own built-in parts and adds a plain tab strip
// (VS2005DockPaneStrip), so that documents show with visible tabs.
using System;
using System.Reflection;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// DockPanel 主题: 库自带的部件加上简单的标签栏
    /// </summary>
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            // The library's own default theme is internal; its factories are copied one by one.
            ThemeBase builtIn = (ThemeBase)Activator.CreateInstance(
                typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme"), true);
            foreach (PropertyInfo p in typeof(DockPanelExtender).GetProperties())
            {
                p.SetValue(Extender, p.GetValue(builtIn.Extender, null), null);
            }
            Extender.DockPaneStripFactory = new DockPaneStripFactory();
        }

        /// <summary>
        /// 创建标签栏
        /// </summary>
        private class DockPaneStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new VS2005DockPaneStrip(pane);
            }
        }
    }
}
