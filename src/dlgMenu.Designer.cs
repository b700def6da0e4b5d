using System.ComponentModel;

namespace PhotorateEX
{
    partial class dlgMenu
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSEQ = new System.Windows.Forms.Label();
            this.txtSEQ = new System.Windows.Forms.TextBox();
            this.GridView_Folder = new System.Windows.Forms.DataGridView();
            this.colFolder_SEQ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFolder_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolder_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMSG = new System.Windows.Forms.Label();
            this.lblSEQ_Note = new System.Windows.Forms.Label();
            this.tabList = new System.Windows.Forms.TabControl();
            this.tabFolder = new System.Windows.Forms.TabPage();
            this.tabMenu = new System.Windows.Forms.TabPage();
            this.GridView_Menu = new System.Windows.Forms.DataGridView();
            this.colMenu_SEQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMenu_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDEL = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Folder)).BeginInit();
            this.tabList.SuspendLayout();
            this.tabFolder.SuspendLayout();
            this.tabMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(40, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "タイトル";
            // 
            // txtTitle
            // 
            this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtTitle.Location = new System.Drawing.Point(71, 9);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(165, 19);
            this.txtTitle.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(251, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "設定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(391, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSEQ
            // 
            this.lblSEQ.AutoSize = true;
            this.lblSEQ.Location = new System.Drawing.Point(12, 46);
            this.lblSEQ.Name = "lblSEQ";
            this.lblSEQ.Size = new System.Drawing.Size(41, 12);
            this.lblSEQ.TabIndex = 7;
            this.lblSEQ.Text = "表示順";
            // 
            // txtSEQ
            // 
            this.txtSEQ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSEQ.Location = new System.Drawing.Point(71, 43);
            this.txtSEQ.MaxLength = 3;
            this.txtSEQ.Name = "txtSEQ";
            this.txtSEQ.Size = new System.Drawing.Size(44, 19);
            this.txtSEQ.TabIndex = 8;
            this.txtSEQ.Text = "0";
            this.txtSEQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GridView_Folder
            // 
            this.GridView_Folder.AllowUserToAddRows = false;
            this.GridView_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridView_Folder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridView_Folder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFolder_SEQ,
            this.colFolder_Name,
            this.colFolder_Title});
            this.GridView_Folder.Location = new System.Drawing.Point(-4, 0);
            this.GridView_Folder.Name = "GridView_Folder";
            this.GridView_Folder.RowHeadersVisible = false;
            this.GridView_Folder.RowTemplate.Height = 21;
            this.GridView_Folder.Size = new System.Drawing.Size(467, 427);
            this.GridView_Folder.TabIndex = 9;
            // 
            // colFolder_SEQ
            // 
            this.colFolder_SEQ.FillWeight = 70F;
            this.colFolder_SEQ.Frozen = true;
            this.colFolder_SEQ.HeaderText = "対象";
            this.colFolder_SEQ.MinimumWidth = 50;
            this.colFolder_SEQ.Name = "colFolder_SEQ";
            this.colFolder_SEQ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFolder_SEQ.Width = 60;
            // 
            // colFolder_Name
            // 
            this.colFolder_Name.HeaderText = "フォルダ名";
            this.colFolder_Name.MaxInputLength = 50;
            this.colFolder_Name.Name = "colFolder_Name";
            this.colFolder_Name.ReadOnly = true;
            this.colFolder_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFolder_Name.Width = 150;
            // 
            // colFolder_Title
            // 
            this.colFolder_Title.HeaderText = "タイトル";
            this.colFolder_Title.MaxInputLength = 200;
            this.colFolder_Title.MinimumWidth = 50;
            this.colFolder_Title.Name = "colFolder_Title";
            this.colFolder_Title.ReadOnly = true;
            this.colFolder_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFolder_Title.Width = 200;
            // 
            // lblMSG
            // 
            this.lblMSG.ForeColor = System.Drawing.Color.Red;
            this.lblMSG.Location = new System.Drawing.Point(249, 9);
            this.lblMSG.Name = "lblMSG";
            this.lblMSG.Size = new System.Drawing.Size(210, 34);
            this.lblMSG.TabIndex = 10;
            this.lblMSG.Text = "Message";
            // 
            // lblSEQ_Note
            // 
            this.lblSEQ_Note.AutoSize = true;
            this.lblSEQ_Note.Location = new System.Drawing.Point(121, 46);
            this.lblSEQ_Note.Name = "lblSEQ_Note";
            this.lblSEQ_Note.Size = new System.Drawing.Size(49, 12);
            this.lblSEQ_Note.TabIndex = 12;
            this.lblSEQ_Note.Text = "(0～999)";
            // 
            // tabList
            // 
            this.tabList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabList.Controls.Add(this.tabFolder);
            this.tabList.Controls.Add(this.tabMenu);
            this.tabList.Location = new System.Drawing.Point(-1, 79);
            this.tabList.Name = "tabList";
            this.tabList.SelectedIndex = 0;
            this.tabList.Size = new System.Drawing.Size(471, 456);
            this.tabList.TabIndex = 13;
            // 
            // tabFolder
            // 
            this.tabFolder.Controls.Add(this.GridView_Folder);
            this.tabFolder.Location = new System.Drawing.Point(4, 22);
            this.tabFolder.Name = "tabFolder";
            this.tabFolder.Padding = new System.Windows.Forms.Padding(3);
            this.tabFolder.Size = new System.Drawing.Size(463, 430);
            this.tabFolder.TabIndex = 0;
            this.tabFolder.Text = "対象フォルダ";
            this.tabFolder.UseVisualStyleBackColor = true;
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.GridView_Menu);
            this.tabMenu.Location = new System.Drawing.Point(4, 22);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabMenu.Size = new System.Drawing.Size(463, 430);
            this.tabMenu.TabIndex = 1;
            this.tabMenu.Text = "メニュ一覧";
            this.tabMenu.UseVisualStyleBackColor = true;
            // 
            // GridView_Menu
            // 
            this.GridView_Menu.AllowUserToAddRows = false;
            this.GridView_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridView_Menu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridView_Menu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMenu_SEQ,
            this.colMenu_Title});
            this.GridView_Menu.Location = new System.Drawing.Point(3, 0);
            this.GridView_Menu.Name = "GridView_Menu";
            this.GridView_Menu.RowHeadersVisible = false;
            this.GridView_Menu.RowTemplate.Height = 21;
            this.GridView_Menu.Size = new System.Drawing.Size(467, 427);
            this.GridView_Menu.TabIndex = 10;
            // 
            // colMenu_SEQ
            // 
            this.colMenu_SEQ.Frozen = true;
            this.colMenu_SEQ.HeaderText = "表示順";
            this.colMenu_SEQ.MinimumWidth = 50;
            this.colMenu_SEQ.Name = "colMenu_SEQ";
            this.colMenu_SEQ.ReadOnly = true;
            this.colMenu_SEQ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMenu_SEQ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colMenu_Title
            // 
            this.colMenu_Title.HeaderText = "タイトル";
            this.colMenu_Title.MaxInputLength = 200;
            this.colMenu_Title.MinimumWidth = 50;
            this.colMenu_Title.Name = "colMenu_Title";
            this.colMenu_Title.ReadOnly = true;
            this.colMenu_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colMenu_Title.Width = 200;
            // 
            // btnDEL
            // 
            this.btnDEL.Location = new System.Drawing.Point(321, 50);
            this.btnDEL.Name = "btnDEL";
            this.btnDEL.Size = new System.Drawing.Size(64, 23);
            this.btnDEL.TabIndex = 5;
            this.btnDEL.Text = "削除";
            this.btnDEL.UseVisualStyleBackColor = true;
            this.btnDEL.Click += new System.EventHandler(this.btnDEL_Click);
            // 
            // dlgMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 529);
            this.Controls.Add(this.btnDEL);
            this.Controls.Add(this.tabList);
            this.Controls.Add(this.lblSEQ_Note);
            this.Controls.Add(this.lblMSG);
            this.Controls.Add(this.txtSEQ);
            this.Controls.Add(this.lblSEQ);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メニュの設定";
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Folder)).EndInit();
            this.tabList.ResumeLayout(false);
            this.tabFolder.ResumeLayout(false);
            this.tabMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Menu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSEQ;
        private System.Windows.Forms.TextBox txtSEQ;
        private System.Windows.Forms.DataGridView GridView_Folder;
        private System.Windows.Forms.Label lblMSG;
        private System.Windows.Forms.Label lblSEQ_Note;
        private System.Windows.Forms.TabControl tabList;
        private System.Windows.Forms.TabPage tabFolder;
        private System.Windows.Forms.TabPage tabMenu;
        private System.Windows.Forms.DataGridView GridView_Menu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMenu_SEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMenu_Title;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFolder_SEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolder_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolder_Title;
        private System.Windows.Forms.Button btnDEL;
    }
}
