/*
 * A FlowLayoutPanel subclass that adds only the designer's component container.
 */
using System.Windows.Forms;

namespace FlowLayoutPanelED
{
    /// <summary>
    /// 应用图标的流式布局面板
    /// </summary>
    public partial class FlowLayoutPanelED : FlowLayoutPanel
    {
        public FlowLayoutPanelED()
        {
            InitializeComponent();
        }
    }
}
