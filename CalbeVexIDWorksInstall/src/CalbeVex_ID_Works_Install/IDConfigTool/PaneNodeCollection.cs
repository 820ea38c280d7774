/*
 * Lets users of a PropertyTree add panes: Add hands every call to the tree's internal AddPane, so
 * the collection keeps no nodes of its own.
 */
namespace Calbevex.IDConfigTool
{
    /// <summary>
    /// The pane nodes of a PropertyTree.
    /// </summary>
    public class PaneNodeCollection
    {
        private PropertyTree m_propertyTree;

        internal PaneNodeCollection(PropertyTree propertyTree)
        {
            m_propertyTree = propertyTree;
        }

        public PaneNode Add(PropertyPane pane, int index, int imageIndex, int selectedImageIndex)
        {
            return m_propertyTree.AddPane(pane, index, imageIndex, selectedImageIndex);
        }
    }
}
