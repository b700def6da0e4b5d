/*
 * Dialog for the slide switching interval in milliseconds, read from and saved to clsConfig.iTime.
 * The constructor resets the parent's is_Change and shows the current value. btnOK_Click accepts
 * 1000 to 20000 ms and closes; it saves and flags the parent only when the value differs. An
 * out-of-range value turns the box and the range label red and keeps the dialog open.
 */
using PhotorateEX.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace PhotorateEX
{
    public partial class dlgTime : Form
    {

        private PhotorateEX _objParent;
        private clsConfig _objConfig;
        private int _iTime = 7777;



        public dlgTime(PhotorateEX objParent, clsConfig objConfig)
        {
            InitializeComponent();

            this._objParent = objParent;
            this._objConfig = objConfig;
            this._objParent.is_Change = false;

            this._iTime = this._objConfig.iTime;
            this.txtTime.Text = this._iTime.ToString();
        }


        /// <summary>
        /// 「設定」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 初期化
            this.txtTime.ForeColor = SystemColors.ControlText;
            this.lblMSG.ForeColor = SystemColors.ControlText;

            // チェック
            String sTime = this.txtTime.Text.Trim();
            // Non-digits are removed and empty becomes 0, so '3,000' reads as 3000 and an empty
            // box fails the range check.
            sTime = Regex.Replace(sTime, "[^0-9]", "");
            if (sTime == "") sTime = "0";
            int iTime = int.Parse(sTime);
            if (20000 >= iTime &&  iTime >= 1000)
            {
                if (iTime != this._iTime)
                {
                    this._objConfig.iTime = iTime;
                    this._objConfig.Save();
                    this._objParent.is_Change = true;
                }
                Close();
            }
            else
            {
                this.txtTime.ForeColor = Color.Red;
                this.lblMSG.ForeColor = Color.Red;
            }
        }


        /// <summary>
        /// 「キャンセル」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
