/*
 * Tests clsList on its own: the folder catalogue from folder.txt and then the images folder, menus
 * from menu.txt with their combined size, choosing the start item by name, shuffling, and writing
 * folder and menu changes back to their files.
 */
using System.Collections.Generic;
using System.IO;
using PhotorateEX;
using Xunit;

namespace Slideshow.Tests
{
    public class ListTests
    {
        /// <summary>
        /// folder.txt names two folders that are skipped (gone: not on disk, empty: no picture) and one
        /// with no usable size; extra is on disk only. Group None has no loaded folder.
        /// </summary>
        private static Sandbox Catalogue(string sMenus = "Both\twide|wider\nNone\tgone|empty\nPart\twider|gone\n")
        {
            Sandbox box = new Sandbox("wide\tWide\t2000\t1000\ngone\tGone\t1\t1\nempty\tEmpty\t1\t1\nwider\tWider\t1500\t500\nodd\tOdd\tx\t\n", sMenus);
            box.Picture("wide", "a.png", Sandbox.Red);
            box.Picture("wider", "b.png", Sandbox.Green);
            box.Picture("odd", "c.png", Sandbox.Blue);
            box.Picture("extra", "d.png", Sandbox.Yellow);
            Directory.CreateDirectory(Path.Combine(box.Root, "images", "empty"));
            File.WriteAllText(Path.Combine(box.Root, "images", "empty", "note.txt"), "");
            return box;
        }

        [Fact]
        public void Catalogue_ComesFromFolderTxtThenDisk_GroupsFromMenuTxtWithTheirSize()
        {
            using (Sandbox box = Catalogue())
            {
                clsList list = new clsList();

                Assert.Equal(4, list.Folder_Count);
                // Folders keep the folder.txt order, and the disk-only extra is appended; gone and
                // empty are left out.
                Assert.Equal(new[] { "wide", "wider", "odd", "extra" }, new[] { list.getFolder_Folder(0), list.getFolder_Folder(1), list.getFolder_Folder(2), list.getFolder_Folder(3) });
                // extra has no line in folder.txt, so its title is its folder name.
                Assert.Equal(new[] { "Wide", "Wider", "Odd", "extra" }, new[] { list.getFolder_Title(0), list.getFolder_Title(1), list.getFolder_Title(2), list.getFolder_Title(3) });
                list.Load(0, 2);
                Assert.Equal(2, list.iSEQ_Max);
                Assert.Equal(1080, list.iWidth);
                // odd's unusable size becomes 1080x1920; extra is saved with the same size in
                // FolderEdits_ReachFolderTxt.
                Assert.Equal(1920, list.iHeight);

                // None is dropped because none of its folders loaded, while Part stays with only
                // wider loaded.
                Assert.Equal(2, list.Menu_Count);
                Assert.Equal("Part", list.getMenu_Title(1));
                // The folder string is kept exactly as written, including the skipped gone.
                Assert.Equal("wider|gone", list.getMenu_Folder(1));
                // The widest ratio (1500x500) sets the width; the height is scaled by the widest member (2000).
                list.Load(1, 0);
                // 1500/500 = 3 is wider than 2000/1000 = 2, so the width is 1500 and the height is
                // 2000 / 3 = 666.67, truncated to 666.
                Assert.Equal(1500, list.iWidth);
                Assert.Equal(666, list.iHeight);
                // One picture each from wide and wider.
                Assert.Equal(2, list.iCount);
            }
            // A folder line with no title takes the folder's name; a group line with no folders is dropped.
            using (Sandbox box = new Sandbox("bare\n", "Lone\n"))
            {
                box.Picture("bare", "a.png", Sandbox.Red);
                clsList list = new clsList();
                Assert.Equal("bare", list.getFolder_Title(0));
                Assert.Equal(0, list.Menu_Count);
            }
        }

        [Fact]
        public void LoadInit_PicksByNameIgnoringCase_AndFallsBack()
        {
            using (Sandbox box = Catalogue())
            {
                clsList list = new clsList();
                // The name is matched without regard to case, and sItem returns the stored
                // spelling.
                list.Load_Init(1, "PART");
                Assert.Equal(1, list.iType);
                Assert.Equal("Part", list.sItem);
                // The path is relative and uses backslashes.
                Assert.Equal(".\\images\\wider\\b.png", list.getFile_path());

                list.Load_Init(1, "missing");
                // An unknown menu falls back to the first menu.
                Assert.Equal("Both", list.sItem);

                list.Load_Init(0, "ODD");
                Assert.Equal("odd", list.sItem);

                list.Load_Init(0, "missing");
                // An unknown folder falls back to the first folder.
                Assert.Equal("wide", list.sItem);
            }
            using (Sandbox box = Catalogue(""))
            {
                clsList list = new clsList();
                list.Load_Init(1, "Both");
                // With no menus at all, a menu request falls back to type 0 and the first folder.
                Assert.Equal(0, list.iType);
                Assert.Equal("wide", list.sItem);
            }
        }

        [Fact]
        public void Shuffle_GivesBothOrdersOfTwoPictures_EachOncePerPass()
        {
            using (Sandbox box = new Sandbox())
            {
                box.Picture("pair", "a.png", Sandbox.Red);
                box.Picture("pair", "b.png", Sandbox.Green);
                clsList list = new clsList();
                list.Load_Init(0, "pair");
                // A new list shuffles by default.
                Assert.True(list.is_RND);

                HashSet<string> firsts = new HashSet<string>();
                for (int i = 0; i < 40; i++)
                {
                    // Each Load(-1, -1) reshuffles, since both pictures turn up first over the 40
                    // passes.
                    list.Load(-1, -1);
                    string sFirst = list.getFile_path();
                    Assert.NotEqual(sFirst, list.Next(1));
                    // Two steps return to the start, so each pass shows each picture once.
                    Assert.Equal(sFirst, list.Next(1));
                    firsts.Add(sFirst);
                }
                Assert.Equal(2, firsts.Count);
            }
        }

        [Fact]
        public void FolderEdits_ReachFolderTxt()
        {
            using (Sandbox box = Catalogue())
            {
                clsList list = new clsList();
                list.Load_Init(0, "odd");
                list.sTitle = "奇数";
                list.iWidth = 800;
                list.iHeight = 600;
                // Position 0 moves odd to the top of folder.txt.
                list.iSEQ = 0;
                list.iSEQ_Max = 3;
                list.Folder_Save();

                // odd is written first with its new title and size; extra is written with its name
                // as title and 1080x1920; gone and empty are not written back.
                Assert.Equal("Folder\tTitle\tWidth\tHeight\nodd\t奇数\t800\t600\nwide\tWide\t2000\t1000\nwider\tWider\t1500\t500\nextra\textra\t1080\t1920\n", box.Read("files/folder.txt"));
            }
        }

        [Fact]
        public void GroupsAddedMovedAndDeleted_ReachMenuTxt()
        {
            using (Sandbox box = Catalogue())
            {
                clsList list = new clsList();
                // Position 1 puts the new menu between Both and Part; None, dropped on load, is
                // not written back.
                list.Menu_Add("新", 1, "odd|extra");
                Assert.Equal("Title\tFolder\nBoth\twide|wider\n新\todd|extra\nPart\twider|gone\n", box.Read("files/menu.txt"));

                list.Load_Init(1, "Part");
                // Moves the loaded menu Part to position 0 and saves.
                list.iSEQ = 0;
                list.Menu_Save();
                Assert.Equal("Title\tFolder\nPart\twider|gone\nBoth\twide|wider\n新\todd|extra\n", box.Read("files/menu.txt"));

                // The index refers to the current order, so Both, now at 1, is removed.
                list.Menu_Delete(1);
                Assert.Equal("Title\tFolder\nPart\twider|gone\n新\todd|extra\n", box.Read("files/menu.txt"));
            }
        }
    }
}
