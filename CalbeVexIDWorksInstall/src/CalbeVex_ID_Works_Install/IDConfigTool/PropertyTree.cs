/*
 * Lays out a tree view on the left, a splitter beside it and a panel filling the rest, which holds
 * every pane added. AddPane puts each pane into the panel hidden and its node into the tree.
 * ShowPane runs for the first node added and after each selection, and leaves only the selected
 * node's pane visible. The public properties read and write the tree view or splitter directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calbevex.IDConfigTool
{
    /// <summary>
    /// A tree of pane names on the left, SplitterLeft wide, and the selected
    /// node's pane filling the right.
    /// </summary>
    public class PropertyTree : UserControl, ISupportInitialize
    {
        private TreeView m_treeView;
        private Splitter m_splitter;
        private Panel m_panePanel;
        private PaneNodeCollection m_paneNodes;

        public PropertyTree()
        {
            m_panePanel = new Panel();
            m_panePanel.Dock = DockStyle.Fill;

            m_splitter = new Splitter();
            m_splitter.Dock = DockStyle.Left;

            m_treeView = new TreeView();
            m_treeView.Name = "treeView";
            m_treeView.Dock = DockStyle.Left;
            m_treeView.HideSelection = false;
            m_treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);

            // Docking lays controls out starting from the last one added, so the tree view takes
            // the left edge first, the splitter the strip next to it, and the panel what is left;
            // changing this order changes the layout.
            Controls.Add(m_panePanel);
            Controls.Add(m_splitter);
            Controls.Add(m_treeView);

            m_paneNodes = new PaneNodeCollection(this);
        }

        public ImageList ImageList
        {
            get { return m_treeView.ImageList; }
            set { m_treeView.ImageList = value; }
        }

        public int Indent
        {
            get { return m_treeView.Indent; }
            set { m_treeView.Indent = value; }
        }

        public int SelectedImageIndex
        {
            get { return m_treeView.SelectedImageIndex; }
            set { m_treeView.SelectedImageIndex = value; }
        }

        public bool ShowLines
        {
            get { return m_treeView.ShowLines; }
            set { m_treeView.ShowLines = value; }
        }

        public bool ShowPlusMinus
        {
            get { return m_treeView.ShowPlusMinus; }
            set { m_treeView.ShowPlusMinus = value; }
        }

        public bool ShowRootLines
        {
            get { return m_treeView.ShowRootLines; }
            set { m_treeView.ShowRootLines = value; }
        }

        public Color SplitterColor
        {
            get { return m_splitter.BackColor; }
            set { m_splitter.BackColor = value; }
        }

        /// <summary>
        /// Dragging the splitter resizes the tree view beside it, and that width is what this
        /// property reads and sets.
        /// </summary>
        public int SplitterLeft
        {
            get { return m_treeView.Width; }
            set { m_treeView.Width = value; }
        }

        public PaneNodeCollection PaneNodes
        {
            get { return m_paneNodes; }
        }

        internal PaneNode AddPane(PropertyPane pane, int index, int imageIndex, int selectedImageIndex)
        {
            PaneNode node = new PaneNode(pane);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = selectedImageIndex;
            // Setting the node here copies the pane's Text onto it, and later Text changes follow
            // through PropertyPane.OnTextChanged.
            pane.PaneNodeInternal = node;
            pane.Dock = DockStyle.Fill;
            pane.Visible = false;
            m_panePanel.Controls.Add(pane);
            m_treeView.Nodes.Insert(index, node);

            // Only the first node added is selected and shown here; later panes stay hidden until
            // their node is chosen.
            if (m_treeView.SelectedNode == null)
            {
                m_treeView.SelectedNode = node;
                ShowPane(node);
            }

            return node;
        }

        private void ShowPane(PaneNode node)
        {
            foreach (Control pane in m_panePanel.Controls)
            {
                // Every control in the panel is compared with the node's pane by reference, so all
                // but that pane are hidden.
                pane.Visible = (pane == node.PropertyPane);
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The cast holds because AddPane is the only code here that adds nodes to the private
            // tree view.
            ShowPane((PaneNode)e.Node);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
