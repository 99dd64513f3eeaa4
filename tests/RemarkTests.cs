/*
 * Drives RemarkManage and MsgTemplate directly, without signing in. Adding a remark, editing it by
 * double-click and deleting it with the Delete key must show in the grid and in the table. An
 * empty title must keep the add dialog open with a note, and a saved template must come back in a
 * fresh MsgTemplate.
 */
using System.Windows.Forms;
using Xunit;

namespace PartyManager.Tests
{
    public class RemarkTests : UiTest
    {
        [Fact]
        public void RemarkIsAddedEditedAndDeleted()
        {
            RemarkManage rm = new RemarkManage();
            rm.Show();
            Answer(() => Click(rm, "button_add"), a =>
            {
                Get<TextBox>(a, "textBox_title").Text = "VIP";
                Get<TextBox>(a, "textBox_content").Text = "Corner table";
                Click(a, "button_ok");
            });
            Assert.Equal(new[] { "VIP" }, Column(rm, 1));

            Grid(rm).CurrentCell = Grid(rm).Rows[0].Cells[1];
            string loaded = null;
            // The double-click opens the row's remark with its saved content already filled in.
            Answer(() => Call(rm, "dataGridView1_CellDoubleClick", Grid(rm), new DataGridViewCellEventArgs(1, 0)), a =>
            {
                loaded = Get<TextBox>(a, "textBox_content").Text;
                Get<TextBox>(a, "textBox_content").Text = "Window table";
                Click(a, "button_ok");
            });
            Assert.Equal("Corner table", loaded);
            Assert.Equal(new[] { "Window table" }, Column(rm, 2));

            Grid(rm).Rows[0].Selected = true;
            // Delete only removes the selected remark after the confirmation is answered Yes.
            Answer(() => Call(rm, "dataGridView1_KeyDown", Grid(rm), new KeyEventArgs(Keys.Delete)), Yes);
            Assert.Empty(Column(rm, 0));
            Assert.Equal("0", Sql("select count(*) from party_default_remark"));
        }

        [Fact]
        public void EmptyTitleIsRefused()
        {
            RemarkManage rm = new RemarkManage();
            rm.Show();
            bool open = false;
            var captions = Answer(() => Click(rm, "button_add"), a =>
            {
                Click(a, "button_ok");
                // open records whether the dialog was still shown after the note box was answered.
                open = a.Visible;
                Click(a, "button_cancel");
            }, Ok);
            Assert.Equal(new[] { "Note" }, captions);
            Assert.True(open);
            Assert.Empty(Column(rm, 0));
        }

        [Fact]
        public void TemplateIsSavedAndReloaded()
        {
            MsgTemplate mt = new MsgTemplate();
            Get<TextBox>(mt, "textBox_content").Text = "Dear guest, your table is ready.";
            Click(mt, "button_ok");
            // A new instance must read the saved text, so saving has to outlast the form that
            // saved it.
            Assert.Equal("Dear guest, your table is ready.", Get<TextBox>(new MsgTemplate(), "textBox_content").Text);
        }
    }
}
