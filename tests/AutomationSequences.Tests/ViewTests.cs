/*
 * Runs one theory per edition row, each row giving the edition string, the expected tab captions
 * joined by "|" and one enabled state expected for every listed tool strip item.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutomationSequences.Tests
{
    public class ViewTests
    {
        // Job 1 through the view the host shows: tabs by edition, create and import items and the
        // snippet debug-mode toggle of a read-only edition disabled.
        [Theory]
        [InlineData("full", "Visual Sequences|Macros|Snippets", true)]
        [InlineData("readonly", "Visual Sequences|Macros|Snippets", false)]
        [InlineData("expert", "Visual Sequences|Macros", true)]
        [InlineData("pro", "Visual Sequences|Macros", true)]
        [InlineData("basic", "", true)]
        public void EditionDecidesTabsAndCreateItems(string edition, string tabs, bool canCreate)
        {
            // The using block disposes the object even when an assertion throws.
            using (Ui ui = new Ui(edition))
            {
                TabControl tabControl = ui.Get<TabControl>("mSequencesTabControl");
                // Captions are joined in tab order, so order matters; "basic" expects no tab
                // pages, since joining an empty sequence gives an empty string.
                Assert.Equal(tabs, string.Join("|", tabControl.TabPages.Cast<TabPage>().Select(p => p.Text)));
                // StartsWith allows any suffix after the title prefix.
                Assert.StartsWith("Function Browser", ui.Form.Text);
                foreach (string item in new[] { "mTSBtNewVisualSequence", "mTSBtImportVisualSequence", "mNewVisualSequenceToolStripMenuItem",
                    "mNewFromTemplateToolStripMenuItem", "mTSBtNewMacro", "mTSBtAddMacro", "mNewMacroToolStripMenuItem", "mAddMacroToolStripMenuItem",
                    "mTSBtNewSnippet", "mTSBtAddSnippet", "mTSBtDebugModeSnippets" })
                {
                    // All eleven items must share the row's single enabled state.
                    Assert.Equal(canCreate, ui.Get<ToolStripItem>(item).Enabled);
                }
            }
        }
    }
}
