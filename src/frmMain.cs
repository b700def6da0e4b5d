using System;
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
            this._objList.is_RND = (this._objConfig.sRandom != "0");
            this._objList.Load_Init(this._objConfig.iType, this._objConfig.sItem);

            this.tmrSlide.Interval = this._objConfig.iTime;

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
            this.Set_Location();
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
            Screen objScreen = Screen.PrimaryScreen;
            foreach (Screen s in Screen.AllScreens)
            {
                if (s.DeviceName == this._objConfig.sDisplay) objScreen = s;
            }
            Rectangle rcArea = objScreen.WorkingArea;

            int iFrame_W = this.Width - this.ClientSize.Width;
            int iFrame_H = this.Height - this.ClientSize.Height;
            double dRate = Math.Min((double)(rcArea.Width - iFrame_W) / this._objList.iWidth, (double)(rcArea.Height - iFrame_H) / this._objList.iHeight);
            this.ClientSize = new Size((int)(this._objList.iWidth * dRate), (int)(this._objList.iHeight * dRate));

            int iLeft = rcArea.Left;
            if (this._objConfig.sPosition == "Right") iLeft = rcArea.Right - this.Width;
            this.Location = new Point(iLeft, rcArea.Top);
        }


        /// <summary>
        /// 写真を System.IO で読んで表示します。デコードできない写真 (GDI+ の webp, avif など) は
        /// 飛ばし、直前の写真を表示したままにします。
        /// </summary>
        private void Show_Picture(string sPath)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(sPath)))
                using (Image img = Image.FromStream(ms))
                {
                    Image imgOld = this.picMain.Image;
                    this.picMain.Image = new Bitmap(img);
                    if (imgOld != null) imgOld.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }


        private void tmrSlide_Tick(object sender, EventArgs e)
        {
            this.Show_Picture(this._objList.Next(1));
        }


        /// <summary>
        /// 右矢印キーで次、左矢印キーで前の写真を表示し、タイマーを起動し直します。
        /// </summary>
        private void PhotorateEX_KeyDown(object sender, KeyEventArgs e)
        {
            int j = 0;
            if (e.KeyCode == Keys.Right) j = 1;
            if (e.KeyCode == Keys.Left) j = -1;

            if (j != 0 && this._objList.iCount > 0)
            {
                this.tmrSlide.Stop();
                this.Show_Picture(this._objList.Next(j));
                this.tmrSlide.Start();
            }
        }


        /// <summary>
        /// スリープ時、config の is_Close_at_sleep が有効なら終了します。
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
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
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            this.tmrSlide.Stop();

            if (this._objList.iCount > 0)
            {
                this._objConfig.iType = this._objList.iType;
                this._objConfig.sItem = this._objList.sItem;
            }
        }
    }
}
