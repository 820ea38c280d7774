/*
 * A PropertyPane hidden from the toolbox and design-time view whose node link can be reset through
 * OnPaneInstanceChanged, which stores the given PaneNode in PaneNodeInternal; overrides should
 * call the base method to keep that link.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Calbevex.IDConfigTool
{
    [
    DesignTimeVisible(false),
    ToolboxItem(false),
    Designer(typeof(ControlDesigner))
    ]
    public class SharedPropertyPane : PropertyPane
    {
        public SharedPropertyPane()
        {
        }

        /// <summary>
        /// Pre-initialization, to link pane to node
        /// </summary>
        public virtual void OnPaneInstanceChanged(PaneNode paneNode)
        {
            PaneNodeInternal = paneNode;
        }
    }
}
