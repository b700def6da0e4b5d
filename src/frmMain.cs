/*
 * Hosts the slideshow window. The constructor reads clsConfig, builds a clsList from the saved
 * type and item, and sets the timer; Show_Start then sizes the window to the list's aspect ratio
 * and pages through pictures on each tick or arrow key. The right-click menu is rebuilt from the
 * list and config every time it opens, and its handlers either reload the list, change config
 * values or move the window. The dialogs receive this form, the list and the config, and report
 * back through is_Change. The current selection is copied into config when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PhotorateEX
{
    /// <summary>
    /// スライドショーのメイン画面です。選択中のフォルダまたはメニューの写真を
    /// config の切り替え時間ごとに、また左右の矢印キーで切り替えて表示します。
    /// </summary>
    public partial class PhotorateEX : Form
    {

        /// <summary>
        /// The same instances are handed to the dialogs; Show_dlgMenu swaps _objList for a freshly
        /// loaded one after a change.
        /// </summary>
        private clsConfig _objConfig;
        private clsList _objList;

        /// <summary>
        /// ダイアログで設定が変更されたとき true になります。
        /// </summary>
        public Boolean is_Change { get; set; }


        public PhotorateEX()
        {
            InitializeComponent();

            this._objConfig = new clsConfig();
            this._objList = new clsList();
            // Any sRandom value other than "0" turns shuffling on.
            this._objList.is_RND = (this._objConfig.sRandom != "0");
            this._objList.Load_Init(this._objConfig.iType, this._objConfig.sItem);

            // This replaces the designer's interval, so the config value is in effect from the
            // start.
            this.tmrSlide.Interval = this._objConfig.iTime;

            // SystemEvents is static and holds this handler until FormClosed removes it.
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }


        private void PhotorateEX_Load(object sender, EventArgs e)
        {
            this.Show_Start();
        }


        /// <summary>
        /// 画面を配置し直し、選択中の最初の写真を表示してタイマーを起動し直します。
        /// 写真が 1 枚もないときは何も表示しません。
        /// </summary>
        private void Show_Start()
        {
            // Positioning runs before the empty check, so the window is resized even when there is
            // nothing to show.
            this.Set_Location();
            // Stopping first restarts the countdown, so the first picture gets a full interval.
            this.tmrSlide.Stop();
            if (this._objList.iCount > 0)
            {
                this.Show_Picture(this._objList.getFile_path());
                this.tmrSlide.Start();
            }
        }


        /// <summary>
        /// config の sDisplay の画面 (見つからないときはプライマリ) の作業領域に、
        /// 選択中の iWidth:iHeight の比を保って収まる最大の大きさで、
        /// 左端 (sPosition が "Right" のときは右端) に配置します。
        /// </summary>
        private void Set_Location()
        {
            Rectangle rcArea = this.Get_Screen().WorkingArea;

            // The frame is the difference between the outer size and the client size (borders and
            // caption); subtracting it makes the whole window fit the working area.
            int iFrame_W = this.Width - this.ClientSize.Width;
            int iFrame_H = this.Height - this.ClientSize.Height;
            // Example: working area 1920x1040, frame 16x39 and ratio 1080x1920 give min(1904/1080
            // = 1.76, 1001/1920 = 0.521) = 0.521, so the client area becomes 563x1001 and the
            // height is the limit.
            double dRate = Math.Min((double)(rcArea.Width - iFrame_W) / this._objList.iWidth, (double)(rcArea.Height - iFrame_H) / this._objList.iHeight);
            this.ClientSize = new Size((int)(this._objList.iWidth * dRate), (int)(this._objList.iHeight * dRate));

            int iLeft = rcArea.Left;
            // The outer Width after resizing is used, so the frame sits flush with the right edge;
            // any sPosition other than "Right" aligns left.
            if (this._objConfig.sPosition == "Right") iLeft = rcArea.Right - this.Width;
            this.Location = new Point(iLeft, rcArea.Top);
        }


        /// <summary>
        /// config の sDisplay の画面を返します。見つからないときはプライマリです。
        /// </summary>
        private Screen Get_Screen()
        {
            // When no device name matches, for example after a display is removed, the primary
            // screen is used; if names repeat, the last match wins.
            Screen objScreen = Screen.PrimaryScreen;
            foreach (Screen s in Screen.AllScreens)
            {
                if (s.DeviceName == this._objConfig.sDisplay) objScreen = s;
            }
            return objScreen;
        }


        /// <summary>
        /// 写真を System.IO で読んで表示します。デコードできない写真 (GDI+ の webp, avif など) は
        /// 飛ばし、直前の写真を表示したままにします。
        /// </summary>
        private void Show_Picture(string sPath)
        {
            try
            {
                // Image.FromStream needs its stream for as long as the image lives, so the decoded
                // picture is copied into a new Bitmap before both are disposed, and the file is
                // not held open after ReadAllBytes.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(sPath)))
                using (Image img = Image.FromStream(ms))
                {
                    Image imgOld = this.picMain.Image;
                    this.picMain.Image = new Bitmap(img);
                    // The old image is disposed only after the new one is assigned, so the
                    // PictureBox never paints a disposed image.
                    if (imgOld != null) imgOld.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }


        private void tmrSlide_Tick(object sender, EventArgs e)
        {
            // Next(1) moves one step and returns the new path; ListTests shows that with two
            // pictures it wraps back to the first.
            this.Show_Picture(this._objList.Next(1));
        }


        /// <summary>
        /// 右矢印キーで次、左矢印キーで前の写真を表示し、タイマーを起動し直します。
        /// </summary>
        private void PhotorateEX_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys leave j at 0 and are ignored; KeyPreview lets the form see the arrows
            // before the picture box does.
            int j = 0;
            if (e.KeyCode == Keys.Right) j = 1;
            if (e.KeyCode == Keys.Left) j = -1;

            if (j != 0 && this._objList.iCount > 0)
            {
                // Restarting after a manual step gives the new picture a full interval.
                this.tmrSlide.Stop();
                this.Show_Picture(this._objList.Next(j));
                this.tmrSlide.Start();
            }
        }


        /// <summary>
        /// 右クリックメニューを開くとき、フォルダ・メニュー・ディスプレイの一覧と各チェックを作り直します。
        /// </summary>
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            // Set_Items clears the whole dropdown, which also removes the separator, New and Edit
            // items; they are added back after the generated list so they stay last.
            this.Set_Items(this.mnuFolder, 0, this._objList.Folder_Count);
            this.Set_Items(this.mnuMenu, 1, this._objList.Menu_Count);
            this.mnuMenu.DropDownItems.AddRange(new ToolStripItem[] { this.mnuMenu_Sep, this.mnuMenu_New, this.mnuMenu_Edit });
            // Edit only applies while a menu (type 1) is shown.
            this.mnuMenu_Edit.Enabled = (this._objList.iType == 1);

            this.mnuRandom.Checked = this._objList.is_RND;

            this.mnuDisplay.DropDownItems.Clear();
            // The check follows the screen actually in use, so an unmatched sDisplay shows the
            // primary screen as checked.
            String sDisplay = this.Get_Screen().DeviceName;
            foreach (Screen s in Screen.AllScreens)
            {
                ToolStripMenuItem mnu = new ToolStripMenuItem(s.DeviceName, null, this.mnuDisplay_Item_Click);
                mnu.Checked = (s.DeviceName == sDisplay);
                this.mnuDisplay.DropDownItems.Add(mnu);
            }

            this.mnuRight.Checked = (this._objConfig.sPosition == "Right");
            // Left is checked for any sPosition other than "Right", matching Set_Location.
            this.mnuLeft.Checked = !this.mnuRight.Checked;
            this.mnuSleep.Checked = this._objConfig.is_Close_at_sleep;
        }


        /// <summary>
        /// フォルダ (iType 0) またはメニュー (iType 1) の一覧を作り、表示中のものにチェックを付けます。
        /// </summary>
        private void Set_Items(ToolStripMenuItem mnuParent, int iType, int iCount)
        {
            mnuParent.DropDownItems.Clear();
            for (int i = 0; i < iCount; i++)
            {
                String sTitle = (iType == 1) ? this._objList.getMenu_Title(i) : this._objList.getFolder_Title(i);
                ToolStripMenuItem mnu = new ToolStripMenuItem(sTitle, null, this.mnuItem_Click);
                // Tag holds the index into the folder or menu table and is unboxed in
                // mnuItem_Click.
                mnu.Tag = i;
                // At most one entry is checked across both submenus: the one whose type and index
                // match the current selection.
                mnu.Checked = (this._objList.iType == iType && this._objList.iSEQ == i);
                mnuParent.DropDownItems.Add(mnu);
            }
        }


        /// <summary>
        /// 選んだフォルダまたはメニューを表示します。config には終了時に保存します。
        /// </summary>
        private void mnuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            // OwnerItem tells which submenu the entry came from: mnuMenu means type 1, anything
            // else type 0.
            this._objList.Load((mnu.OwnerItem == this.mnuMenu) ? 1 : 0, (int)mnu.Tag);
            this.Show_Start();
        }


        private void mnuMenu_New_Click(object sender, EventArgs e)
        {
            this.Show_dlgMenu(true);
        }


        private void mnuMenu_Edit_Click(object sender, EventArgs e)
        {
            this.Show_dlgMenu(false);
        }


        /// <summary>
        /// メニューの設定画面を開き、変更されたときはファイルから一覧を読み直して表示し直します。
        /// 新規登録では表示中のものを、編集では名前の変わったメニューを表示し、
        /// 削除されたときは先頭のメニューに戻ります。
        /// </summary>
        private void Show_dlgMenu(Boolean is_New)
        {
            // The count and the name are taken before the dialog opens, because the dialog works
            // on the same list object.
            int iMenu_Count = this._objList.Menu_Count;
            // An empty name lets Load_Init fall back to its default choice.
            String sItem = (this._objList.iCount > 0) ? this._objList.sItem : "";

            using (dlgMenu dlg = new dlgMenu(this, this._objList, this._objConfig, is_New))
            {
                dlg.ShowDialog(this);
            }
            if (!this.is_Change) return;

            // After an edit, fewer menus than before means one was deleted, so the empty name
            // makes the list fall back; for example, 2 menus before and 1 after gives "".
            // Otherwise the current, possibly renamed, item is kept.
            if (!is_New) sItem = (this._objList.Menu_Count < iMenu_Count) ? "" : this._objList.sItem;
            int iType = this._objList.iType;
            Boolean is_RND = this._objList.is_RND;

            // A fresh clsList rereads the files; only the type and the shuffle setting are carried
            // over.
            this._objList = new clsList();
            this._objList.is_RND = is_RND;
            this._objList.Load_Init(iType, sItem);
            this.Show_Start();
        }


        private void mnuRandom_Click(object sender, EventArgs e)
        {
            this._objList.is_RND = !this._objList.is_RND;
            // Stored as "1" or "0" so that the next start restores it through the sRandom check in
            // the constructor.
            this._objConfig.sRandom = this._objList.is_RND ? "1" : "0";
        }


        private void mnuTime_Click(object sender, EventArgs e)
        {
            using (dlgTime dlg = new dlgTime(this, this._objConfig))
            {
                dlg.ShowDialog(this);
            }
            if (this.is_Change) this.tmrSlide.Interval = this._objConfig.iTime;
        }


        private void mnuDisplay_Item_Click(object sender, EventArgs e)
        {
            // The item text is the device name set when the menu was opened.
            this._objConfig.sDisplay = ((ToolStripMenuItem)sender).Text;
            this.Set_Location();
        }


        private void mnuPosition_Click(object sender, EventArgs e)
        {
            // Both position items share this handler, so the sender decides the side.
            this._objConfig.sPosition = (sender == this.mnuRight) ? "Right" : "Left";
            this.Set_Location();
        }


        private void mnuSleep_Click(object sender, EventArgs e)
        {
            this._objConfig.is_Close_at_sleep = !this._objConfig.is_Close_at_sleep;
        }


        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// スリープ時、config の is_Close_at_sleep が有効なら終了します。
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only Suspend is acted on; other power mode changes are ignored.
            if (e.Mode == PowerModes.Suspend && this._objConfig.is_Close_at_sleep)
            {
                Close();
            }
        }


        /// <summary>
        /// 終了時、表示中の選択を config に保存し、次回の起動で再開します。
        /// </summary>
        private void PhotorateEX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing the static handler stops SystemEvents from keeping the closed form alive or
            // calling Close on it again.
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            this.tmrSlide.Stop();

            // With an empty list the previously saved selection is left as it was.
            if (this._objList.iCount > 0)
            {
                this._objConfig.iType = this._objList.iType;
                this._objConfig.sItem = this._objList.sItem;
            }
        }
    }
}
