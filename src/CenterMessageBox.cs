/*
 * Builds a small modal dialog out of plain WinForms controls so that a message can be centred on
 * its owner window. The private constructor lays out an optional icon, a wrapping label and one or
 * two buttons. The static Show creates the dialog, shows it modally and disposes it. All positions
 * are worked out once, from the label's preferred size, after the text has been set. The caller
 * gets the DialogResult of the pressed button, or of Escape, which goes to whichever button is the
 * CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotorateEX
{
    /// <summary>
    /// 親ウィンドウの中央に表示するメッセージボックスです。
    /// Mono の MessageBox は常に画面中央に表示され、user32 のフックも使えないため、
    /// WinForms のフォームだけで組み立てます。
    /// </summary>
    public class CenterMessageBox : Form
    {
        private CenterMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // CenterParent only takes effect when the form is opened with ShowDialog(owner), which
            // is how Show opens it.
            this.StartPosition = FormStartPosition.CenterParent;

            // アイコン
            Icon objIcon = null;
            // Only Question and Information get an icon; any other MessageBoxIcon value leaves the
            // text at the left margin of 12.
            if (icon == MessageBoxIcon.Question) objIcon = SystemIcons.Question;
            if (icon == MessageBoxIcon.Information) objIcon = SystemIcons.Information;
            int iLeft = 12;
            if (objIcon != null)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Image = objIcon.ToBitmap();
                picIcon.Location = new Point(12, 12);
                picIcon.Size = new Size(32, 32);
                this.Controls.Add(picIcon);
                // The text moves right past the icon: 12 margin + 32 icon + 12 gap = 56.
                iLeft = 56;
            }

            // メッセージ
            Label lblText = new Label();
            lblText.AutoSize = true;
            // The width is capped at 360 and a height of 0 means no limit, so long text wraps and
            // grows downward instead of widening the dialog.
            lblText.MaximumSize = new Size(360, 0);
            lblText.Location = new Point(iLeft, 20);
            lblText.Text = text;
            this.Controls.Add(lblText);

            // ボタン
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            // With only OK, Escape also returns OK; the OKCancel branch below replaces this with
            // the cancel button.
            this.CancelButton = btnOK;

            Button btnCancel = null;
            if (buttons == MessageBoxButtons.OKCancel)
            {
                btnCancel = new Button();
                btnCancel.Text = "キャンセル";
                btnCancel.DialogResult = DialogResult.Cancel;
                this.Controls.Add(btnCancel);
                this.CancelButton = btnCancel;
            }

            // 配置
            int iTop = Math.Max(56, lblText.Top + lblText.PreferredSize.Height + 16);
            // The dialog fits the text plus a right margin of 12, but is never narrower than 180,
            // so both buttons fit.
            int iWidth = Math.Max(iLeft + lblText.PreferredSize.Width + 12, 180);
            int iRight = iWidth - 12;
            // Buttons are placed from the right edge leftward: Cancel first, then OK 6 pixels to
            // its left.
            if (btnCancel != null)
            {
                btnCancel.Location = new Point(iRight - btnCancel.Width, iTop);
                iRight = btnCancel.Left - 6;
            }
            btnOK.Location = new Point(iRight - btnOK.Width, iTop);
            this.ClientSize = new Size(iWidth, iTop + btnOK.Height + 12);
        }


        /// <summary>
        /// owner の中央にモーダルで表示し、押されたボタンの DialogResult を返します。
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The result is read inside the using block, before the form and its controls are
            // disposed.
            using (CenterMessageBox dlg = new CenterMessageBox(text, caption, buttons, icon))
            {
                return dlg.ShowDialog(owner);
            }
        }
    }
}
