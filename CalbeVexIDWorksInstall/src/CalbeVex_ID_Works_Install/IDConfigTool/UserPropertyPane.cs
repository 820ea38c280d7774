/*
 * A PropertyPane subclass, kept out of the toolbox, that adds no members of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Calbevex.IDConfigTool
{
    [
    ToolboxItem(false),
    Designer(typeof(ControlDesigner))
    ]
    public class UserPropertyPane : PropertyPane
    {
        public UserPropertyPane()
        {
        }
    }
}
