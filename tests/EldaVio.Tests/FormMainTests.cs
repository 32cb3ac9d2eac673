/*
 * Opens FormMain with no arguments and checks its single TreeView: nodes carry section ids as
 * string Tags, section 2 sits under section 1, and "Notizie" is at the top level.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EldaVio.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void FormMain_ShowsTheSectionTree_EachSectionUnderItsParent()
        {
            using (FormMain main = new FormMain(new string[0]))
            {
                // Single throws if the form holds no TreeView, or more than one, directly among
                // its controls.
                TreeView tree = main.Controls.OfType<TreeView>().Single();
                TreeNode trasparenza = tree.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "1");
                Assert.Equal("Amministrazione Trasparente", trasparenza.Text);
                TreeNode bandi = trasparenza.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "2");
                Assert.Contains(bandi.Nodes.Cast<TreeNode>(), n => n.Text == "PROCEDURE");
                Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Notizie");
            }
        }
    }
}
