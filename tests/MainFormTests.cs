/*
 * Drives the main slideshow form inside a Sandbox working folder. Each test writes folder rows,
 * one-colour pictures and instance settings, then shows the form. It moves the slideshow by
 * waiting on the timer or by calling the private key handler through reflection. It then checks
 * the colour read from the shown picture and the text of the instance config after actions and
 * after close.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Slideshow.Tests.Sandbox;

namespace Slideshow.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Start_ShowsSavedFolder_StepsByTimerAndArrows_StoresSelectionOnClose()
        {
            // Rows are folder, title, width and height, separated by tabs; cats is 400 by 600, so
            // its window should have an aspect of 400/600, about 0.67.
            using (Sandbox box = new Sandbox("dogs\t犬\t600\t300\ncats\t猫\t400\t600\n"))
            {
                box.Picture("dogs", "x.png", Yellow);
                box.Picture("cats", "a.png", Red);
                box.Picture("cats", "b.png", Green);
                box.Picture("cats", "c.png", Blue);
                // Saved in another case than on disk, so that what is stored at close is told apart.
                box.Config("300", "0", "folder", "CATS");

                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                // The saved item "CATS" still selects the "cats" folder on disk, and its first
                // file, a.png, is red.
                Assert.Equal(Red, Shown(frm));
                Assert.Equal(400.0 / 600, (double)frm.ClientSize.Width / frm.ClientSize.Height, 2);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Left, frm.Left);

                // The 300 ms interval is set above, so the timer alone should reach b.png (green)
                // well inside Pump's default 5000 ms.
                Pump(() => Shown(frm) == Green);
                Assert.Equal(Green, Shown(frm));

                // With random off, Right goes c.png (blue), then wraps to a.png (red), and Left
                // goes back over the wrap to blue.
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Blue, Shown(frm));
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Red, Shown(frm));
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal(Blue, Shown(frm));

                frm.Close();
                // The lowercase on-disk name is written back, not the "CATS" that was loaded.
                Assert.Contains("type=\"folder\" item=\"cats\"", box.Read(InstanceConfig));
            }
        }

        [Fact]
        public void NoPicture_WindowStaysEmpty_MenuListsNothingButWorks()
        {
            using (Sandbox box = new Sandbox())
            {
                box.Config("300", "0", "menu", "旅行");
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                // The condition is always false, so this just runs the message loop for 500 ms,
                // letting the 300 ms timer tick over an empty list.
                Pump(() => false, 500);
                Assert.Null(((PictureBox)frm.Controls[0]).Image);
                ContextMenuStrip cms = Menu(frm);
                Assert.Empty(Item(cms, "mnuFolder").DropDownItems);
                Assert.Equal(3, Item(cms, "mnuMenu").DropDownItems.Count); // only the separator, new and edit
                Item(cms, "mnuRandom").PerformClick();
                // Shuffle writes random="1" at once, before any close.
                Assert.Contains("random=\"1\"", box.Read(InstanceConfig));

                frm.Close();
                // The saved menu item matches no row in menu.txt, yet it is written back unchanged
                // at close.
                Assert.Contains("type=\"menu\" item=\"旅行\"", box.Read(InstanceConfig));
            }
        }

        [Fact]
        public void UnreadablePicture_LeavesLastPictureShown()
        {
            using (Sandbox box = new Sandbox())
            {
                box.Picture("cats", "a.png", Red);
                // The .webp file holds text, so it is listed in the folder but cannot be decoded
                // as a picture.
                File.WriteAllText(Path.Combine(box.Root, "images", "cats", "b.webp"), "not a picture");
                // A 20000 ms interval keeps the timer from stepping during the test, so only the
                // key presses move the slideshow.
                box.Config("20000", "0", "folder", "cats");

                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Red, Shown(frm));
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Red, Shown(frm));
            }
        }
    }
}
