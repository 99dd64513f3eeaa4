/*
 * Checks the main window Parties. The LANG value in config.ini must pick the texts of its title,
 * buttons and grid headers. Its tiles must switch between the bookings and history views and mark
 * the active tile with a panel image, and the hover handlers must set and clear the tile and help
 * images. The dialog tiles and the help picture must open the expected window or address.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PartyManager.Tests
{
    public class MainWindowTests : UiTest
    {
        [Theory]
        [InlineData("1", "Booking manager", "Table booking", "Booking name")]
        [InlineData("0", "預訂管理", "桌台預訂", "預訂名稱")]
        public void LanguageComesFromConfig(string lang, string title, string addButton, string header)
        {
            // Config runs before SignIn, so the windows are built with that language. LANG 1 gives
            // the English texts and 0 the Chinese ones.
            Config(lang);
            Parties main = SignIn();
            PartyOrder po = Get<PartyOrder>(main, "gPo");
            Assert.Equal(title, main.Text);
            Assert.Equal(addButton, Get<Button>(po, "button_add").Text);
            Assert.Equal(header, Grid(po).Columns[1].HeaderText);
        }

        [Fact]
        public void TilesSwitchViewsAndOpenTheirDialogs()
        {
            Parties main = SignIn();
            Click(main, "button_history");
            Assert.True(Get<PartyQuery>(main, "gPq").Visible);
            Assert.False(Get<PartyOrder>(main, "gPo").Visible);
            // The active tile's panel gets a background image and the other tile's panel loses it.
            Assert.NotNull(Get<Panel>(main, "menu2").BackgroundImage);
            Assert.Null(Get<Panel>(main, "menu1").BackgroundImage);
            Click(main, "button_preorder");
            Assert.True(Get<PartyOrder>(main, "gPo").Visible);
            Assert.False(Get<PartyQuery>(main, "gPq").Visible);

            // The sender is the picture inside tile 3, yet panel menu3 must light up. A leave
            // event from the panel itself must clear it again.
            Call(main, "menu_MouseEnter", Get<PictureBox>(main, "pb3"), EventArgs.Empty);
            Assert.NotNull(Get<Panel>(main, "menu3").BackgroundImage);
            Call(main, "menu_MouseLeave", Get<Panel>(main, "menu3"), EventArgs.Empty);
            Assert.Null(Get<Panel>(main, "menu3").BackgroundImage);

            Type opened = null;
            // Each handler closes the window it gets. Answer fails the test if the click opens no
            // window, since the handler would be left over.
            Answer(() => Click(main, "button_msgTemp"), f => { opened = f.GetType(); f.Close(); });
            Assert.Equal(typeof(MsgTemplate), opened);
            Answer(() => Click(main, "button_remark"), f => { opened = f.GetType(); f.Close(); });
            Assert.Equal(typeof(RemarkManage), opened);
        }

        [Fact]
        public void HelpButtonSwapsImageOnHoverAndOpensHelpAddress()
        {
            Parties main = SignIn();
            PictureBox help = Get<PictureBox>(main, "pictureBox_help");
            // One pixel's colour serves to tell the normal help image from the hover image.
            Color plain = ((Bitmap)help.Image).GetPixel(1, 1);
            Call(main, "pictureBox_help_MouseEnter", help, EventArgs.Empty);
            Assert.NotEqual(plain, ((Bitmap)help.Image).GetPixel(1, 1));
            Call(main, "pictureBox_help_MouseLeave", help, EventArgs.Empty);
            Assert.Equal(plain, ((Bitmap)help.Image).GetPixel(1, 1));

            // A stand-in xdg-open on PATH writes down the address it is given.
            string dir = Path.Combine(Path.GetTempPath(), "pm-open");
            Directory.CreateDirectory(dir);
            string opened = Path.Combine(dir, "opened");
            File.Delete(opened);
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // The script must be executable before it can run in place of the system command.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The directory goes in front of PATH so that it is found before any other xdg-open.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Click(main, "pictureBox_help");
                // The opener runs as a separate process, so the test polls for up to 50 × 100 ms,
                // which is 5 seconds.
                for (int i = 0; i < 50 && !File.Exists(opened); i++)
                {
                    Thread.Sleep(100);
                }
                // The file can appear before echo has finished writing to it, so a short extra
                // wait follows.
                Thread.Sleep(100);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // echo adds a newline after the address.
            Assert.Equal("http://www.help-site.example/helps.html?param=pos_parties/\n", File.ReadAllText(opened));
        }
    }
}
