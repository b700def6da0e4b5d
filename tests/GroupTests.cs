/*
 * Drives the main form and the menu dialog end to end in a sandbox with two folders, cats
 * (400x600, red) and dogs (600x300, yellow), and two menus. Each test then checks menu.txt, the
 * instance config, the picture shown, the window's aspect ratio or which menu entry is checked.
 * Dialogs are handled by passing Modal an action that opens one and a callback that works on it
 * while it is open. Confirm also checks that the confirmation box is centred on the dialog.
 */
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PhotorateEX;
using Xunit;
using static Slideshow.Tests.Sandbox;

namespace Slideshow.Tests
{
    public class GroupTests
    {
        /// <summary>
        /// Each menu line is a title, a tab and pipe-separated folders: 動物 holds both folders, 猫
        /// only cats.
        /// </summary>
        private const string CS_Groups = "動物\tcats|dogs\n猫\tcats\n";

        private static Sandbox Groups(string sType, string sItem)
        {
            Sandbox box = new Sandbox("cats\t猫\t400\t600\ndogs\t犬\t600\t300\n", CS_Groups);
            box.Picture("cats", "a.png", Red);
            box.Picture("dogs", "x.png", Yellow);
            box.Config("20000", "0", sType, sItem);
            return box;
        }

        /// <summary>Presses 設定 and answers the confirmation with OK.</summary>
        private static void Confirm(Form dlg, string sButton)
        {
            Modal<CenterMessageBox>(() => Find<Button>(dlg, sButton).PerformClick(), box =>
            {
                // The centres must agree within 2 pixels horizontally.
                Assert.Equal(dlg.Left + dlg.Width / 2, box.Left + box.Width / 2, 2.0);
                box.AcceptButton.PerformClick();
            });
        }

        [Fact]
        public void NewGroup_ReachesMenuTxtAndTheMenu_WhileTheShowGoesOn()
        {
            using (Sandbox box = Groups("folder", "cats"))
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                // Edit starts disabled because a folder, not a menu, is shown.
                Assert.False(Item(Menu(frm), "mnuMenu_Edit").Enabled);
                // Selects the second menu, 猫, before adding a new one.
                Item(Menu(frm), "mnuMenu").DropDownItems[1].PerformClick();
                Modal<dlgMenu>(() => Item(Menu(frm), "mnuMenu_New").PerformClick(), dlg =>
                {
                    Find<TextBox>(dlg, "txtTitle").Text = "犬だけ";
                    Find<TextBox>(dlg, "txtSEQ").Text = "0";
                    // Row 1 is the dogs folder.
                    Find<DataGridView>(dlg, "GridView_Folder").Rows[1].Cells[0].Value = true;
                    Confirm(dlg, "btnOK");
                });
                // Position 0 puts the new menu above the existing ones, under the header line.
                Assert.Equal("Title\tFolder\n犬だけ\tdogs\n" + CS_Groups, box.Read("files/menu.txt"));
                Assert.Equal("犬だけ", Item(Menu(frm), "mnuMenu").DropDownItems[0].Text);
                // Adding keeps what was shown, so 猫 is still checked, now at index 2.
                Assert.True(((ToolStripMenuItem)Item(Menu(frm), "mnuMenu").DropDownItems[2]).Checked);
                // 猫 holds only cats, so the window keeps the 400:600 shape.
                Assert.Equal(400.0 / 600, (double)frm.ClientSize.Width / frm.ClientSize.Height, 2);
            }
        }

        [Fact]
        public void EditingTheShownGroup_ReachesMenuTxtAndWhatIsShown()
        {
            using (Sandbox box = Groups("menu", "動物"))
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                // 動物 mixes both folders; the wider 600x300 sets the shape, giving 2:1.
                Assert.Equal(2.0, (double)frm.ClientSize.Width / frm.ClientSize.Height, 1);
                Modal<dlgMenu>(() => Item(Menu(frm), "mnuMenu_Edit").PerformClick(), dlg =>
                {
                    Find<TextBox>(dlg, "txtTitle").Text = "猫たち";
                    Find<TextBox>(dlg, "txtSEQ").Text = "1";
                    // Unchecking dogs leaves the renamed menu with cats only.
                    Find<DataGridView>(dlg, "GridView_Folder").Rows[1].Cells[0].Value = false;
                    Confirm(dlg, "btnOK");
                });
                Assert.Equal("Title\tFolder\n猫\tcats\n猫たち\tcats\n", box.Read("files/menu.txt"));
                // The new name has reached the instance config while the form is still open.
                Assert.Contains("item=\"猫たち\"", box.Read(InstanceConfig));
                Assert.Equal(Red, Shown(frm));
                // cats has one picture, so stepping right shows the same red picture.
                Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Red, Shown(frm));
                Assert.Equal(400.0 / 600, (double)frm.ClientSize.Width / frm.ClientSize.Height, 2);
                // The renamed menu, moved to position 1, stays the one shown.
                Assert.True(((ToolStripMenuItem)Item(Menu(frm), "mnuMenu").DropDownItems[1]).Checked);
            }
        }

        [Fact]
        public void DeletingTheShownGroup_RemovesIt_AndTheShowFallsBack()
        {
            using (Sandbox box = Groups("menu", "動物"))
            {
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                // Shows 猫, so that the menu being deleted is the one on screen.
                Item(Menu(frm), "mnuMenu").DropDownItems[1].PerformClick();
                Assert.Equal(400.0 / 600, (double)frm.ClientSize.Width / frm.ClientSize.Height, 2);

                Modal<dlgMenu>(() => Item(Menu(frm), "mnuMenu_Edit").PerformClick(), dlg => Confirm(dlg, "btnDEL"));
                Assert.Equal("Title\tFolder\n動物\tcats|dogs\n", box.Read("files/menu.txt"));
                // With one menu fewer the list falls back to the first menu, 動物, and its 2:1
                // shape.
                Assert.Equal(2.0, (double)frm.ClientSize.Width / frm.ClientSize.Height, 1);
                Assert.True(((ToolStripMenuItem)Item(Menu(frm), "mnuMenu").DropDownItems[0]).Checked);
            }
        }

        [Fact]
        public void DialogChecks_ShowTheirMessage_AndLeaveTheFilesAlone()
        {
            using (Sandbox box = Groups("menu", "動物"))
            {
                ResourceManager res = new ResourceManager("PhotorateEX.Properties.Resources", typeof(clsList).Assembly);
                PhotorateEX.PhotorateEX frm = new PhotorateEX.PhotorateEX();
                frm.Show();
                Modal<dlgMenu>(() => Item(Menu(frm), "mnuMenu_Edit").PerformClick(), dlg =>
                {
                    Assert.False(Find<Button>(dlg, "btnDEL").Enabled);
                    Label lblMSG = Find<Label>(dlg, "lblMSG");
                    Button btnOK = Find<Button>(dlg, "btnOK");

                    Modal<CenterMessageBox>(() => btnOK.PerformClick(), msg =>
                    {
                        // Pressing OK with nothing changed gives a message box rather than the
                        // inline label.
                        Assert.Equal(res.GetString("MSG_CHK_None"), msg.Controls.OfType<Label>().Single().Text);
                        msg.AcceptButton.PerformClick();
                    });

                    Find<TextBox>(dlg, "txtTitle").Text = " ";
                    btnOK.PerformClick();
                    // Field errors appear in the label and colour the field red, without a message
                    // box.
                    Assert.Equal(res.GetString("MSG_CHK_Title"), lblMSG.Text);
                    Assert.Equal(Color.Red, Find<TextBox>(dlg, "txtTitle").ForeColor);

                    Find<TextBox>(dlg, "txtTitle").Text = "x";
                    Find<TextBox>(dlg, "txtSEQ").Text = "2";
                    btnOK.PerformClick();
                    Assert.Equal(res.GetString("MSG_CHK_SEQ"), lblMSG.Text);

                    Find<TextBox>(dlg, "txtSEQ").Text = "0";
                    // Unchecking every folder must be rejected.
                    foreach (DataGridViewRow dr in Find<DataGridView>(dlg, "GridView_Folder").Rows) dr.Cells[0].Value = false;
                    btnOK.PerformClick();
                    Assert.Equal(res.GetString("MSG_CHK_Folder"), lblMSG.Text);

                    Find<DataGridView>(dlg, "GridView_Folder").Rows[0].Cells[0].Value = true;
                    // Cancelling the confirmation keeps the dialog open, and nothing is written.
                    Modal<CenterMessageBox>(() => btnOK.PerformClick(), msg => msg.CancelButton.PerformClick());
                    Assert.True(dlg.Visible);
                    Find<Button>(dlg, "btnCancel").PerformClick();
                });
                // None of the rejected attempts changed menu.txt.
                Assert.Equal("Title\tFolder\n" + CS_Groups, box.Read("files/menu.txt"));
            }
        }
    }
}
