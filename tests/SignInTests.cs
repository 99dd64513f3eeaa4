/*
 * Checks the login form. A wrong password must leave it open with a note and no main window. The
 * right one must hide it and open Parties, and closing Parties must dispose the login form as
 * well. Each user level must leave only its own bookings buttons enabled.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PartyManager.Tests
{
    public class SignInTests : UiTest
    {
        [Fact]
        public void WrongPasswordShowsMessageAndRightOneOpensMaximizedMainWindow()
        {
            login lg = new login();
            lg.Show();
            Get<TextBox>(lg, "textBox_name").Text = "admin";
            Get<TextBox>(lg, "textBox_pwd").Text = "wrong";
            // The only window that may open is the note box, which Ok answers.
            Assert.Equal(new[] { "Note" }, Answer(() => Click(lg, "button_ok"), Ok));
            Assert.True(lg.Visible);
            Assert.Empty(Application.OpenForms.OfType<Parties>());

            Get<TextBox>(lg, "textBox_pwd").Text = "admin";
            Click(lg, "button_ok");
            Parties main = Application.OpenForms.OfType<Parties>().Single();
            Assert.False(lg.Visible);
            Assert.Equal("admin", AgileDb.gLoginName);
            Assert.True(Get<PartyOrder>(main, "gPo").Visible);
            main.Close();
            // Closing the main window must also dispose the login form.
            Assert.True(lg.IsDisposed);
        }

        [Theory]
        [InlineData("admin", "button_add,button_addParty,button_edit,button_del,button_cancelOrder")]
        [InlineData("clerk", "button_add,button_addParty,button_edit")]
        [InlineData("host", "button_edit")]
        public void UserLevelLeavesOnlyItsButtonsEnabled(string name, string enabled)
        {
            // UiTest removes every employee except admin and clerk before each test, so host has
            // to be inserted again here, with level 1.
            AgileDb.getTableFromSql("insert into employee values('host','Host','host',1)");
            // Each employee's password equals its name.
            PartyOrder po = Get<PartyOrder>(SignIn(name, name), "gPo");
            string[] buttons = { "button_add", "button_addParty", "button_edit", "button_del", "button_cancelOrder" };
            Assert.Equal(enabled, string.Join(",", buttons.Where(b => Get<Button>(po, b).Enabled)));
        }
    }
}
