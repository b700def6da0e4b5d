using System.ComponentModel;

namespace PhotorateEX
{
    partial class PhotorateEX
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.tmrSlide = new System.Windows.Forms.Timer(this.components);
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenu_Sep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMenu_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenu_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRandom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSleep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.Color.Black;
            this.picMain.ContextMenuStrip = this.cmsMain;
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Location = new System.Drawing.Point(0, 0);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(270, 480);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            // 
            // tmrSlide
            // 
            this.tmrSlide.Interval = 7777;
            this.tmrSlide.Tick += new System.EventHandler(this.tmrSlide_Tick);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFolder,
            this.mnuMenu,
            this.mnuSep1,
            this.mnuRandom,
            this.mnuTime,
            this.mnuDisplay,
            this.mnuPosition,
            this.mnuSleep,
            this.mnuSep2,
            this.mnuExit});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // mnuFolder
            // 
            this.mnuFolder.Name = "mnuFolder";
            this.mnuFolder.Text = "フォルダ";
            // 
            // mnuMenu
            // 
            this.mnuMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMenu_Sep,
            this.mnuMenu_New,
            this.mnuMenu_Edit});
            this.mnuMenu.Name = "mnuMenu";
            this.mnuMenu.Text = "メニュー";
            // 
            // mnuMenu_New
            // 
            this.mnuMenu_New.Name = "mnuMenu_New";
            this.mnuMenu_New.Text = "新規登録...";
            this.mnuMenu_New.Click += new System.EventHandler(this.mnuMenu_New_Click);
            // 
            // mnuMenu_Edit
            // 
            this.mnuMenu_Edit.Name = "mnuMenu_Edit";
            this.mnuMenu_Edit.Text = "編集...";
            this.mnuMenu_Edit.Click += new System.EventHandler(this.mnuMenu_Edit_Click);
            // 
            // mnuRandom
            // 
            this.mnuRandom.Name = "mnuRandom";
            this.mnuRandom.Text = "ランダム";
            this.mnuRandom.Click += new System.EventHandler(this.mnuRandom_Click);
            // 
            // mnuTime
            // 
            this.mnuTime.Name = "mnuTime";
            this.mnuTime.Text = "切り替え時間...";
            this.mnuTime.Click += new System.EventHandler(this.mnuTime_Click);
            // 
            // mnuDisplay
            // 
            this.mnuDisplay.Name = "mnuDisplay";
            this.mnuDisplay.Text = "ディスプレイ";
            // 
            // mnuPosition
            // 
            this.mnuPosition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLeft,
            this.mnuRight});
            this.mnuPosition.Name = "mnuPosition";
            this.mnuPosition.Text = "表示位置";
            // 
            // mnuLeft
            // 
            this.mnuLeft.Name = "mnuLeft";
            this.mnuLeft.Text = "左";
            this.mnuLeft.Click += new System.EventHandler(this.mnuPosition_Click);
            // 
            // mnuRight
            // 
            this.mnuRight.Name = "mnuRight";
            this.mnuRight.Text = "右";
            this.mnuRight.Click += new System.EventHandler(this.mnuPosition_Click);
            // 
            // mnuSleep
            // 
            this.mnuSleep.Name = "mnuSleep";
            this.mnuSleep.Text = "スリープで終了";
            this.mnuSleep.Click += new System.EventHandler(this.mnuSleep_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "終了";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // PhotorateEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(270, 480);
            this.Controls.Add(this.picMain);
            this.KeyPreview = true;
            this.Name = "PhotorateEX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "スライドショー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PhotorateEX_FormClosed);
            this.Load += new System.EventHandler(this.PhotorateEX_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PhotorateEX_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.Timer tmrSlide;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuMenu;
        private System.Windows.Forms.ToolStripSeparator mnuMenu_Sep;
        private System.Windows.Forms.ToolStripMenuItem mnuMenu_New;
        private System.Windows.Forms.ToolStripMenuItem mnuMenu_Edit;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuRandom;
        private System.Windows.Forms.ToolStripMenuItem mnuTime;
        private System.Windows.Forms.ToolStripMenuItem mnuDisplay;
        private System.Windows.Forms.ToolStripMenuItem mnuPosition;
        private System.Windows.Forms.ToolStripMenuItem mnuLeft;
        private System.Windows.Forms.ToolStripMenuItem mnuRight;
        private System.Windows.Forms.ToolStripMenuItem mnuSleep;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
    }
}
