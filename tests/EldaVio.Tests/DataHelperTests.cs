/*
 * Checks DataHelper's combo fillers on real ComboBoxes: one region's provinces written into
 * several boxes at once, and the enrollment status list with its cancelled-status check.
 */
using System.Linq;
using System.Windows.Forms;
using EldaVio.Code;
using TCS.Desk.Data;
using Xunit;

namespace EldaVio.Tests
{
    public class DataHelperTests
    {
        [Fact]
        public void PopulateComboBox_Provincia_FillsEveryBoxWithTheRegionsProvinces()
        {
            ComboBox first = new ComboBox(), second = new ComboBox();
            DataHelper.PopulateComboBox_Provincia(new[] { first, second }, "Puglia");

            foreach (ComboBox box in new[] { first, second })
            {
                var items = box.Items.Cast<CMDENUGenericCode>().ToList();
                // Each item has the province code in Code, its name in Caption and the region in
                // Description. Every item belongs to the given region, and the first item is
                // selected.
                Assert.Contains(items, i => i.Code == "LE" && i.Caption == "Lecce" && i.Description == "Puglia");
                Assert.All(items, i => Assert.Equal("Puglia", i.Description));
                Assert.Equal(0, box.SelectedIndex);
            }
        }

        [Fact]
        public void PopulateComboBox_StatoIscrizione_SelectsTheGivenIndex_AndTellsTheCancelledStatus()
        {
            ComboBox box = new ComboBox();
            // The given index is selected; item 1 has code "2", and for that selection the
            // Annullato check is true.
            DataHelper.PopulateComboBox_StatoIscrizione(box, 1);
            Assert.Equal(1, box.SelectedIndex);
            Assert.Equal("2", ((CMDENUGenericCode)box.SelectedItem).Code);
            Assert.True(DataHelper.PopulateComboBox_StatoIscrizioneAnnullato(box));

            box.SelectedIndex = 0;
            Assert.False(DataHelper.PopulateComboBox_StatoIscrizioneAnnullato(box));
            // With no selection the check returns false rather than throwing.
            box.SelectedIndex = -1;
            Assert.False(DataHelper.PopulateComboBox_StatoIscrizioneAnnullato(box));

            ComboBox unselected = new ComboBox();
            // A null index leaves the box with nothing selected.
            DataHelper.PopulateComboBox_StatoIscrizione(unselected, null);
            Assert.Equal(-1, unselected.SelectedIndex);
        }
    }
}
