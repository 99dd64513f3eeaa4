/*
 * Drives the bookings list in PartyOrder through the signed-in main window. Book seeds rows
 * straight into the parties table, SignIn opens Parties, and Answer fills in or confirms each
 * window that a button opens. The tests check which bookings the grid lists and which columns a
 * new or edited booking shows. They also check that an empty customer name keeps the dialog open
 * with a note, that a booking changed elsewhere is not opened, and that delete and cancel change
 * status only after Yes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PartyManager.Tests
{
    public class BookingTests : UiTest
    {
        [Fact]
        public void ListShowsPendingBookingsWithTypeAndEmployeeNames()
        {
            // Booking 1 has type 1 and status 0. Bookings 2 and 3 have statuses 2 and -1, and only
            // the status-0 row may be listed.
            Book(1, 1, 0, "0911");
            Book(2, 0, 2, "0922");
            Book(3, 0, -1, "0933");
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            Assert.Equal(new[] { "1" }, Column(po, 0));
            Assert.Equal(new[] { "Banquet booking" }, Column(po, 2));
            // Book records clerk as seller and admin as entry employee. Columns 11 and 12 must
            // show their display names, not their ids.
            Assert.Equal(new[] { "Clerk" }, Column(po, 11));
            Assert.Equal(new[] { "Admin" }, Column(po, 12));
        }

        /// <summary>
        /// button_add must create a booking whose type column shows Table booking, and
        /// button_addParty one that shows Banquet booking.
        /// </summary>
        [Theory]
        [InlineData("button_add", "Table booking")]
        [InlineData("button_addParty", "Banquet booking")]
        public void NewBookingAppearsInList(string button, string typeName)
        {
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            Answer(() => Click(po, button), f =>
            {
                Get<TextBox>(f, "textBox_name").Text = "Wedding";
                Get<TextBox>(f, "textBox_tablestr").Text = "A1,A2";
                // Typed into the boxes, as a user does.
                Get<NumericUpDown>(f, "numericUpDown_tablenum").Controls.OfType<TextBox>().Single().Text = "2";
                // The typed 12.5 must come back formatted as 12.50 in column 7.
                Get<NumericUpDown>(f, "numericUpDown_preamount").Controls.OfType<TextBox>().Single().Text = "12.5";
                Get<TextBox>(f, "textBox_cusname").Text = "Chen";
                Get<TextBox>(f, "textBox_custel").Text = "0922";
                // SelectedValue takes the employee id. Column 12 gets Admin from the signed-in
                // user, not from the dialog.
                Get<ComboBox>(f, "comboBox_saleemp").SelectedValue = "clerk";
                Click(f, "button_ok");
            });
            Assert.Equal(new[] { "Wedding", typeName }, new[] { 1, 2 }.Select(c => Column(po, c).Single()));
            Assert.Equal(new[] { "A1,A2", "2", "12.50", "Chen", "0922" }, new[] { 5, 6, 7, 8, 9 }.Select(c => Column(po, c).Single()));
            Assert.Equal(new[] { "Clerk", "Admin" }, new[] { 11, 12 }.Select(c => Column(po, c).Single()));
            // The dialog sets nothing for column 3, so the test only checks that the save filled
            // it.
            Assert.NotEqual("", Column(po, 3).Single());
        }

        [Fact]
        public void EmptyCustomerNameIsRefused()
        {
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            bool open = false;
            // The second handler, Ok, answers the note box that the dialog's OK raises. open
            // records whether the dialog was still shown after that note.
            var captions = Answer(() => Click(po, "button_add"), f =>
            {
                Click(f, "button_ok");
                open = f.Visible;
                Click(f, "button_cancel");
            }, Ok);
            Assert.Equal(new[] { "Note" }, captions);
            Assert.True(open);
            Assert.Equal("0", Sql("select count(*) from parties"));
        }

        [Fact]
        public void EditAndDoubleClickOpenTheBookingAndSaveChanges()
        {
            Book(1, 1, 0, "0911");
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            // Edit and double-click both act on the booking in the current cell's row.
            Grid(po).CurrentCell = Grid(po).Rows[0].Cells[1];
            string loaded = null;
            Answer(() => Click(po, "button_edit"), f =>
            {
                loaded = Get<TextBox>(f, "textBox_cusname").Text;
                Get<TextBox>(f, "textBox_cusname").Text = "Lin";
                Click(f, "button_ok");
            });
            // Book stored the customer as "Guest " plus the id, so the dialog must load the saved
            // values.
            Assert.Equal("Guest 1", loaded);
            Assert.Equal(new[] { "Lin" }, Column(po, 8));
            // Editing must keep the booking's type, here 1.
            Assert.Equal("1", Sql("select party_type from parties"));

            Grid(po).CurrentCell = Grid(po).Rows[0].Cells[1];
            // The grid handler is invoked directly with column 1 and row 0, as a double-click on
            // that cell would do.
            Answer(() => Call(po, "dataGridView1_CellDoubleClick", Grid(po), new DataGridViewCellEventArgs(1, 0)), f =>
            {
                loaded = Get<TextBox>(f, "textBox_cusname").Text;
                Click(f, "button_cancel");
            });
            Assert.Equal("Lin", loaded);
        }

        [Fact]
        public void BookingNoLongerPendingIsNotOpenedAndListReloads()
        {
            Book(1, 0, 0, "0911");
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            Grid(po).CurrentCell = Grid(po).Rows[0].Cells[1];
            // The booking stops being pending after the grid loaded it. Answer has no handlers
            // here, so any window that edit opens fails the test. The reload must then drop the
            // row.
            AgileDb.getTableFromSql("update parties set status=2");
            Answer(() => Click(po, "button_edit"));
            Assert.Empty(Column(po, 0));
        }

        [Theory]
        [InlineData("button_del", "-1")]
        [InlineData("button_cancelOrder", "2")]
        public void SelectedBookingsLeaveListAfterYes(string button, string status)
        {
            Book(1, 0, 0, "0911");
            Book(2, 0, 0, "0922");
            Book(3, 0, 0, "0933");
            PartyOrder po = Get<PartyOrder>(SignIn(), "gPo");
            Grid(po).ClearSelection();
            Grid(po).Rows[0].Selected = true;
            Grid(po).Rows[2].Selected = true;
            // No must leave every row and every status as it was.
            Answer(() => Click(po, button), No);
            Assert.Equal("0,0,0", Sql("select status from parties order by party_id"));
            Assert.Equal(3, Column(po, 0).Length);

            Answer(() => Click(po, button), Yes);
            // After Yes only booking 2, which was not selected, stays listed.
            Assert.Equal(new[] { "2" }, Column(po, 0));
            Assert.Equal(status + ",0," + status, Sql("select status from parties order by party_id"));
        }
    }
}
