/*
 * Checks the history view PartyQuery, which is reached through the main window's history tile. The
 * tests cover which bookings it lists and with what status text, how its search box filters them,
 * and what printing does with and without the note report beside the running program.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PartyManager.Tests
{
    public class HistoryTests : UiTest
    {
        private static PartyQuery History()
        {
            Parties main = SignIn();
            Click(main, "button_history");
            return Get<PartyQuery>(main, "gPq");
        }

        [Fact]
        public void HistoryListsPendingAndCancelledBookingsAndSearches()
        {
            Book(1, 0, 0, "0911222333");
            Book(2, 1, 2, "0955666777");
            Book(3, 0, -1, "0955666000");
            PartyQuery pq = History();
            // Each id is paired with its column 13 status text and the pairs are sorted, so the
            // check does not rest on grid order. Booking 3, with status -1, must not appear.
            Assert.Equal(new[] { "1:Pending", "2:Cancelled" }, Column(pq, 0).Zip(Column(pq, 13), (id, s) => id + ":" + s).OrderBy(x => x));

            // "5666" occurs in the phone numbers of bookings 2 and 3. Booking 3 is not in history,
            // so only 2 remains.
            Get<TextBox>(pq, "textBox_search").Text = "5666";
            Click(pq, "button_query");
            Assert.Equal(new[] { "2" }, Column(pq, 0));
            // An empty search must bring back both listed bookings.
            Get<TextBox>(pq, "textBox_search").Text = "";
            Click(pq, "button_query");
            Assert.Equal(2, Column(pq, 0).Length);
        }

        [Fact]
        public void PrintShowsBookingNoteAndDbErrorWithoutReport()
        {
            Book(5, 0, 0, "0911");
            PartyQuery pq = History();
            Grid(pq).CurrentCell = Grid(pq).Rows[0].Cells[1];
            // ViewReport reads the report beside the running program, which here is the test host.
            string report = Path.Combine(Application.StartupPath, "party_note.rpt");
            // This copy of the report, in the working directory, is kept so it can be written back
            // later.
            string text = File.ReadAllText("party_note.rpt");
            File.Delete(report);
            string shown = null;
            // Without the report, the note box comes first and the viewer still opens, showing
            // nothing.
            Assert.Equal(new[] { "Note" }, Answer(() => Click(pq, "button_print"), Ok, v => { shown = Get<Control>(v, "crystalReportViewer1").Text; v.Close(); }));
            Assert.Equal("", shown);

            File.WriteAllText(report, text);
            object note = null;
            try
            {
                Answer(() => Click(pq, "button_print"), v => { shown = Get<Control>(v, "crystalReportViewer1").Text; note = Get<object>(v, "rd"); v.Close(); });
            }
            finally
            {
                // When both paths are the same file, deleting it would remove the only copy.
                if (Path.GetFullPath(report) != Path.GetFullPath("party_note.rpt"))
                {
                    File.Delete(report);
                }
            }
            Assert.Contains(": 5", shown);
            Assert.Contains(": admin", shown);
            // Every parameter field must have been filled.
            Assert.DoesNotContain("{?", shown);
            // Closing the note window lets go of the report document.
            Assert.Equal("", note.ToString());
        }
    }
}
