using System.Windows.Forms;

namespace Calbevex.IDConfigTool
{
    /// <summary>
    /// The node of a PropertyTree for one pane.
    /// </summary>
    public class PaneNode : TreeNode
    {
        private PropertyPane m_propertyPane;

        /// <summary>
        /// The node keeps its pane so that selecting the node tells the tree which pane to show.
        /// </summary>
        public PaneNode(PropertyPane propertyPane)
        {
            m_propertyPane = propertyPane;
        }

        public PropertyPane PropertyPane
        {
            get
            {
                return m_propertyPane;
            }
        }
    }
}
