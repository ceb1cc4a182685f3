/*
 * Helpers for WinForms lists and trees: one sizes ListView columns and hides those whose cells are
 * all empty, one finds a child tree node by its text, and one builds a child name not yet used
 * under a node by appending a counter, using the finder for its check.
 */
using System.Windows.Forms;

namespace IxviRa
{
    class UIclass
    {
        /// <summary>
        /// Tree image positions, the same values as ImgList_TreeView.Devices, FolderClose, FolderOpen and NewFolder.
        /// </summary>
        public enum ImageIndexList { Status = 3, Closed_Folder = 4, Opened_Folder = 5, Closed_Folder_Add = 23 };

        /// <summary>
        /// Width -2 asks the control to size a column itself, and width 0 hides it. Column 0 is
        /// always sized, even when every item is empty, so the first column never disappears.
        /// </summary>
        public static void AdjustColumns(ref ListView listView)
        {
            // If anything throws, the empty catch ends the pass quietly and later columns keep
            // their previous widths.
            try
            {
                for (int c = 0; c < listView.Columns.Count; c++)
                {
                    //this check is necessary to avoid column with zero elements
                    if (c == 0)
                    {
                        listView.Columns[c].Width = -2;//autoadjust                          
                        continue;//next column please
                    }
                    // A column is hidden only if no item has non-empty text at that position, and
                    // items with fewer sub-items count as empty there. Example: for items with
                    // sub-items "a", "", "x" and "b", column 1 is hidden and column 2 is sized.
                    bool bItIsEmpty = true;
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (item.SubItems.Count > c)
                            if (item.SubItems[c].Text != "")
                            {
                                bItIsEmpty = false;
                                listView.Columns[c].Width = -2;//autoadjust                          
                                break;
                            }
                    }
                    if (bItIsEmpty)
                    {
                        listView.Columns[c].Width = 0;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Scans only direct children, comparing text exactly and case-sensitively, and returns the
        /// first match's position or -1.
        /// </summary>
        public static int IndexOfObject(TreeNode pNode, string name)
        {
            for (int c = 0; c < pNode.Nodes.Count; c++)
            {
                if (pNode.Nodes[c].Text == name)
                    return c;
            }
            return -1;
        }

        /// <summary>
        /// A counter starting at 0 is always appended, so the bare base name is never returned.
        /// Example: base Folder with children Folder0 and Folder1 yields Folder2.
        /// </summary>
        public static string UniqueName(TreeNode pNode, string base_name)
        {
            string name;
            int no = 0;
            while (true)
            {
                name = base_name;
                if (no >= 0)
                    name += no.ToString();
                if (IndexOfObject(pNode, name) == -1)
                    break;
                no++;
            }
            return name;
        }


    }
}
