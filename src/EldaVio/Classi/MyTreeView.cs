/*
 * Finds a tree node by depth-first search, comparing each node's Tag with the given id and
 * returning the first match below rootNode.
 */
using System;
using System.Windows.Forms;

namespace EldaVio.Classi
{
    public class MyTreeView
    {
        public TreeNode FromID(string itemId, TreeNode rootNode)
        {
            foreach (TreeNode node in rootNode.Nodes)
            {
                // Every visited node needs a Tag, because a null Tag throws here; the comparison
                // uses the Tag's own Equals, so a non-string Tag such as an int never matches.
                if (node.Tag.Equals(itemId))
                    return node;

                TreeNode matchingChildNode = FromID(itemId, node);
                if (matchingChildNode != null)
                    return matchingChildNode;
            }
            // Null means no node below this root carries the id; the root itself is never
            // compared.
            return null;
        }
    }
}
