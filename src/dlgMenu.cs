/*
 * Dialog that edits one menu entry held by clsList, or registers a new one: its title, its display
 * position and the folders it covers. The constructor copies the loaded entry into private fields,
 * or uses defaults when the entry is new. It then fills two grids: one lists the existing menus,
 * the other lists the folders with a checkbox each. btnOK_Click checks the inputs, compares them
 * with the loaded fields and, once the user confirms, adds the entry or writes the changed
 * properties and saves. Saving and deleting both set the parent's is_Change to true before
 * closing; the constructor resets it to false first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PhotorateEX.Properties;

namespace PhotorateEX
{
    public partial class dlgMenu : Form
    {

        private PhotorateEX _objParent;
        private clsList _objList;
        private clsConfig _objConfig;
        /// <summary>
        /// Values of the entry as loaded, kept to detect changes on save. _iSEQ stays -1 for a new
        /// entry, and _iSEQ_Max is the highest position the entry may take.
        /// </summary>
        private String _sTitle = ""; private String _sFolder = ""; private int _iSEQ = -1; private int _iSEQ_Max = -1;
        /// <summary>
        /// True when the config's iType is 1 and its sItem names this entry. Such an entry cannot
        /// be deleted, and renaming it also renames sItem.
        /// </summary>
        private Boolean _is_Init_View;
        private Boolean _is_New;


        public dlgMenu(PhotorateEX objParent, clsList objList, clsConfig objConfig, Boolean is_New)
        {
            InitializeComponent();
            this.lblMSG.Text = "";

            this._objParent = objParent;
            this._objList = objList;
            this._objConfig = objConfig;
            this._is_New = is_New;

            // Reset here so that closing with Cancel leaves the parent seeing no change.
            this._objParent.is_Change = false;

            // A new entry adds one slot. With 5 menus, an edit allows 0 to 4, while a new entry
            // allows 0 to 5 and defaults to 5, the end.
            this._iSEQ_Max = this._objList.Menu_Count - 1;
            if (is_New)
            {
                this._iSEQ_Max++;
                this.Text += " [ 新規登録 ]";
                this.txtSEQ.Text = this._iSEQ_Max.ToString();
                // The OK button takes the place of the hidden Delete button.
                this.btnOK.Left = this.btnDEL.Left;
                this.btnDEL.Visible = false;
            }
            else
            {
                this._sTitle = this._objList.sTitle;
                this._sFolder = this._objList.sFolder;
                this._iSEQ = this._objList.iSEQ;
                if (this._objConfig.iType == 1)
                {
                    this._is_Init_View = this._objConfig.sItem == this._sTitle;
                }

                this.Text += " [ " + this._sTitle + " ]";
                this.txtTitle.Text = this._sTitle;
                this.txtSEQ.Text = this._iSEQ.ToString();
                this.btnDEL.Enabled = !this._is_Init_View;
            }
            this.lblSEQ_Note.Text = "(0～" + this._iSEQ_Max.ToString() +")";
            // メニュー一覧設定
            this.GridView_Menu.Rows.Clear();
            for (int i = 0; i < this._objList.Menu_Count; i++)
            {
                this.GridView_Menu.Rows.Add();
                DataGridViewRow dr = this.GridView_Menu.Rows[i];

                dr.Cells[0].Value = i;
                dr.Cells[1].Value = this._objList.getMenu_Title(i);
                // Marks the row of the entry being edited in red; a new entry has _iSEQ -1 and
                // marks none.
                if (i == this._iSEQ) {
                    for (int j = 0; j < 2; j++)
                    {
                        dr.Cells[j].Style.ForeColor = Color.Red;
                    }
                }
            }
            // 対象フォルダ設定
            String sFld = "|" + this._sFolder.ToLower() + "|";
            this.GridView_Folder.Rows.Clear();
            for (int i = 0; i < this._objList.Folder_Count; i++)
            {
                this.GridView_Folder.Rows.Add();
                DataGridViewRow dr = this.GridView_Folder.Rows[i];

                String s = this._objList.getFolder_Folder(i);
                dr.Cells[1].Value = s;
                dr.Cells[2].Value = this._objList.getFolder_Title(i);
                s = "|" + s.ToLower() + "|";
                // Both sides are wrapped in '|' so that only whole names match, ignoring case.
                // With stored folders 'Cats|Dogs', sFld is '|cats|dogs|', so folder 'Dogs' matches
                // as '|dogs|' while a folder named 'Cat' does not.
                dr.Cells[0].Value = (sFld.IndexOf(s) >= 0);
            }
        }


        /// <summary>
        /// 「設定」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 初期化
            this.lblMSG.Text = "";
            // Clears the red marks left by an earlier failed attempt.
            this.txtTitle.ForeColor = SystemColors.ControlText;
            this.txtSEQ.ForeColor = SystemColors.ControlText;

            Boolean is_Change = false;


            // タイトル
            String sTitle = this.txtTitle.Text.Trim();
            this.txtTitle.Text = sTitle;
            // After trimming, the title must be non-empty and no longer than the box's MaxLength
            // of 100.
            if (sTitle == "" || sTitle.Length > this.txtTitle.MaxLength)
            {
                this.txtTitle.ForeColor = Color.Red;
                this.lblMSG.Text = Resources.MSG_CHK_Title;
                return;
            }
            if (this._sTitle != sTitle) is_Change = true;

            // 表示順
            String sSEQ = this.txtSEQ.Text.Trim();
            // Non-digits are dropped and an empty result counts as 0, so '1a2' becomes 12 and
            // 'abc' becomes 0. A minus sign is dropped too, so only the upper bound can fail
            // below.
            sSEQ = Regex.Replace(sSEQ, "[^0-9]", "");
            if (sSEQ == "") sSEQ = "0";
            int iSEQ = int.Parse(sSEQ);
            this.txtSEQ.Text = iSEQ.ToString();

            if (0 <= iSEQ && iSEQ <= this._iSEQ_Max)
            {
                if (iSEQ != this._iSEQ) is_Change = true;
            }
            else
            {
                this.txtSEQ.ForeColor = Color.Red;
                this.lblMSG.Text = Resources.MSG_CHK_SEQ;
                // Shows the menu list tab, whose first column lists the existing positions.
                this.tabList.SelectedIndex = 1;
                return;
            }

            // 対象フォルダ
            String sFolder = "";
            for (int i = 0; i < this.GridView_Folder.Rows.Count; i++)
            {
                // Cells[0] holds a bool, set for every row in the constructor.
                if ((Boolean)this.GridView_Folder.Rows[i].Cells[0].Value)
                {
                    sFolder += "|" + this.GridView_Folder.Rows[i].Cells[1].Value?.ToString();
                }
            }
            if (sFolder != "")
            {
                // Drops the leading separator, so checked folders 'A' and 'B' give 'A|B'. The
                // comparison ignores case, so a change only in folder-name case does not by itself
                // count as a change.
                sFolder = sFolder.Substring(1);
                if (sFolder.ToLower() != this._sFolder.ToLower()) is_Change = true;
            }
            else
            {
                // At least one folder must be checked.
                this.lblMSG.Text = Resources.MSG_CHK_Folder;
                this.tabList.SelectedIndex = 0;
                return;
            }

            if (is_Change)
            {
                // Nothing is written unless the user confirms; choosing Cancel keeps the dialog
                // open.
                if (CenterMessageBox.Show(this, Resources.MSG_CHK_Regist, Resources.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (this._is_New)
                    {
                        // 新規登録の場合
                        this._objList.Menu_Add(sTitle, iSEQ, sFolder);
                    }
                    else
                    {
                        // 該当メニューを変更したとき
                        if (_sTitle != sTitle)
                        {
                            this._objList.sTitle = sTitle;
                            if (this._is_Init_View) this._objConfig.sItem = sTitle;
                        }
                        if (_sFolder != sFolder)
                        {
                            this._objList.sFolder = sFolder;
                        }
                        if (this._iSEQ != iSEQ)
                        {
                            this._objList.iSEQ = iSEQ;
                        }
                        // Only the properties that differ have been assigned before Menu_Save is
                        // called.
                        this._objList.Menu_Save();
                    }
                    this._objParent.is_Change = true;
                    Close();
                }
            }
            else
            {
                // Nothing differs from the loaded values, so the dialog stays open.
                CenterMessageBox.Show(this, Resources.MSG_CHK_None, Resources.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// 「削除」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDEL_Click(object sender, EventArgs e)
        {
            if (CenterMessageBox.Show(this, Resources.MSG_CHK_Delete, Resources.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Deletes by the loaded position. Delete is hidden for a new entry and disabled
                // for the initial-view entry, so _iSEQ is a loaded position here.
                this._objList.Menu_Delete(this._iSEQ);
                this._objParent.is_Change = true;
                Close();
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
