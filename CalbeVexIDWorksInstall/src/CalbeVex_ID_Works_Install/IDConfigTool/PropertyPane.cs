using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calbevex.IDConfigTool
{
    /// <summary>
    /// A pane of a PropertyTree; its Text names its node in the tree.
    /// </summary>
    [ToolboxItem(false)]
    public class PropertyPane : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Null until the pane is added to a PropertyTree.
        /// </summary>
        private PaneNode m_paneNode;

        public PropertyPane()
        {
        }

        public int ImageIndex { get; set; }

        public int SelectedImageIndex { get; set; }

        /// <summary>
        /// The tree's node for this pane
        /// </summary>
        protected internal PaneNode PaneNodeInternal
        {
            get
            {
                return m_paneNode;
            }
            set
            {
                // The node takes the pane's current Text when attached, and OnTextChanged keeps
                // the two in step after that.
                m_paneNode = value;
                if (m_paneNode != null)
                {
                    m_paneNode.Text = Text;
                }
            }
        }

        /// <summary>
        /// Text changes made before a node is attached are picked up by the PaneNodeInternal
        /// setter.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_paneNode != null)
            {
                m_paneNode.Text = Text;
            }
        }

        /// <summary>
        /// Empty; it exists so designer code can call BeginInit and EndInit through
        /// ISupportInitialize.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
