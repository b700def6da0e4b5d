/*
 * Exercises the main form's right-click menu: choosing a folder or group, shuffle, the slide-time
 * dialog, window position and display, and closing on sleep. Every test starts from Folders(), and
 * the menu is reopened through Menu() before items are looked up, as a right click would open it.
 * Results are read from the colour shown, the window's bounds, a private timer reached by
 * reflection, and the instance config text.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using PhotorateEX;
using Xunit;
using static Slideshow.Tests.Sandbox;

namespace Slideshow.Tests
{
    public class MenuTests
    {
        private static Sandbox Folders()
        {
            // cats is 400 by 600 and dogs is 600 by 300, so dogs gives an aspect of 2.0; the group
            // 動物 lists dogs before cats, separated by '|'. The 20000 ms interval keeps the timer
            // from stepping during a test.
            Sandbox box = new Sandbox("cats\t猫\t400\t600\ndogs\t犬\t600\t300\n", "動物\tdogs|cats\n");
            box.Picture("cats", "a.png", Red);
            box.Picture("dogs", "x.png", Yellow);
            box.Config("20000", "0", "folder", "cats");
            return box;
        }

        [Fact]
        public void ChoosingFolderOrGroup_ShowsItsFirstPicture_StoredAtExit()
        {
            using (Sandbox box = Folders())
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                ContextMenuStrip cms = Menu(frm);
                ToolStripMenuItem mnuFolder = Item(cms, "mnuFolder");
                // Folder entries follow folder.txt order, and the current folder, cats, is the
                // checked first entry.
                Assert.True(((ToolStripMenuItem)mnuFolder.DropDownItems[0]).Checked);
                Assert.Equal("犬", mnuFolder.DropDownItems[1].Text);

                mnuFolder.DropDownItems[1].PerformClick();
                Assert.Equal(Yellow, Shown(frm));
                Assert.Equal(2.0, (double)frm.ClientSize.Width / frm.ClientSize.Height, 1);
                // Choosing a folder does not write the config; it still holds cats until exit.
                Assert.Contains("item=\"cats\"", box.Read(InstanceConfig));

                cms = Menu(frm);
                // The group's first folder, dogs, shows yellow, and Right then moves across into
                // cats, showing red.
                Item(cms, "mnuMenu").DropDownItems[0].PerformClick();
                Assert.Equal(Yellow, Shown(frm));
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Red, Shown(frm));

                Item(Menu(frm), "mnuExit").PerformClick();
                // Exit hides the form and stores the group as type menu.
                Assert.False(frm.Visible);
                Assert.Contains("type=\"menu\" item=\"動物\"", box.Read(InstanceConfig));
            }
        }

        [Fact]
        public void Shuffle_FlipsAndWritesRandom()
        {
            using (Sandbox box = Folders())
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                ToolStripMenuItem mnuRandom = Item(Menu(frm), "mnuRandom");
                // Folders() saved random="0", so the item starts unchecked.
                Assert.False(mnuRandom.Checked);
                mnuRandom.PerformClick();
                Assert.Contains("random=\"1\"", box.Read(InstanceConfig));
                Assert.True(Item(Menu(frm), "mnuRandom").Checked);
                mnuRandom.PerformClick();
                Assert.Contains("random=\"0\"", box.Read(InstanceConfig));
            }
        }

        [Fact]
        public void SlideTime_UnchangedCloses_OutOfRangeIsRejected_GoodTimeReachesTimerAndConfig()
        {
            using (Sandbox box = Folders())
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                Modal<dlgTime>(() => Item(Menu(frm), "mnuTime").PerformClick(), dlg =>
                {
                    // OK with the loaded value left unchanged closes the dialog.
                    Find<Button>(dlg, "btnOK").PerformClick();
                    Assert.False(dlg.Visible);
                });
                Modal<dlgTime>(() => Item(Menu(frm), "mnuTime").PerformClick(), dlg =>
                {
                    TextBox txtTime = Find<TextBox>(dlg, "txtTime");
                    Assert.Equal("20000", txtTime.Text);
                    // 999 is refused: the text turns red, the dialog stays open and the config
                    // keeps 20000, while 1500 is then accepted.
                    txtTime.Text = "999";
                    Find<Button>(dlg, "btnOK").PerformClick();
                    Assert.Equal(Color.Red, txtTime.ForeColor);
                    Assert.True(dlg.Visible);
                    Assert.Contains("time=\"20000\"", box.Read(InstanceConfig));

                    txtTime.Text = "1500";
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Assert.Contains("time=\"1500\"", box.Read(InstanceConfig));
                // Reads the private tmrSlide field to show the accepted time was applied to the
                // running timer, not only saved.
                Assert.Equal(1500, ((Timer)typeof(PhotorateEX.PhotorateEX).GetField("tmrSlide", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm)).Interval);
            }
        }

        [Fact]
        public void PositionAndDisplay_AreWrittenAndPlaceTheWindow()
        {
            using (Sandbox box = Folders())
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                Rectangle rcArea = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(rcArea.Left, frm.Left);

                // Right aligns the window's right edge with the primary working area's right edge,
                // and the item shows as checked.
                Item(Menu(frm), "mnuRight").PerformClick();
                Assert.Contains("position=\"Right\"", box.Read(InstanceConfig));
                Assert.Equal(rcArea.Right, frm.Right);
                Assert.True(Item(Menu(frm), "mnuRight").Checked);

                Item(Menu(frm), "mnuLeft").PerformClick();
                Assert.Contains("position=\"Left\"", box.Read(InstanceConfig));
                Assert.Equal(rcArea.Left, frm.Left);

                // The display submenu is named by device names, so its first entry matches the
                // first screen.
                ToolStripItem mnuScreen = Item(Menu(frm), "mnuDisplay").DropDownItems[0];
                Assert.Equal(Screen.AllScreens[0].DeviceName, mnuScreen.Text);
                mnuScreen.PerformClick();
                Assert.Contains("display=\"" + Screen.AllScreens[0].DeviceName + "\"", box.Read(InstanceConfig));
            }
        }

        [Fact]
        public void CloseAtSleep_IsWritten_AndThenSuspendClosesTheWindow()
        {
            using (Sandbox box = Folders())
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                // With sleep left empty, a suspend keeps the form open; after mnuSleep writes
                // sleep="close", resume leaves it open and suspend hides it. The handler is called
                // with a null sender.
                Raise(frm, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Suspend));
                Assert.True(frm.Visible);

                Item(Menu(frm), "mnuSleep").PerformClick();
                Assert.Contains("sleep=\"close\"", box.Read(InstanceConfig));
                Raise(frm, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));
                Assert.True(frm.Visible);
                Raise(frm, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Suspend));
                Assert.False(frm.Visible);
            }
        }
    }
}
