namespace MelvoTra
{
    partial class PrintiDListLogo
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintiDListLogo));
            this.logoListGrid = new System.Windows.Forms.DataGridView();
            this.addLogoBtn = new System.Windows.Forms.Button();
            this.deleteLogoBtn = new System.Windows.Forms.Button();
            this.deleteAllBtn = new System.Windows.Forms.Button();
            this.printLogoBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.statusText = new System.Windows.Forms.TextBox();
            this.modelText = new System.Windows.Forms.TextBox();
            this.serialText = new System.Windows.Forms.TextBox();
            this.versionText = new System.Windows.Forms.TextBox();
            this.reloadBtn = new System.Windows.Forms.Button();
            this.logoKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoListGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // logoListGrid
            // 
            this.logoListGrid.AllowUserToAddRows = false;
            this.logoListGrid.AllowUserToDeleteRows = false;
            this.logoListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logoListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logoKey});
            this.logoListGrid.Location = new System.Drawing.Point(28, 34);
            this.logoListGrid.MultiSelect = false;
            this.logoListGrid.Name = "logoListGrid";
            this.logoListGrid.ReadOnly = true;
            this.logoListGrid.RowHeadersVisible = false;
            this.logoListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.logoListGrid.Size = new System.Drawing.Size(103, 242);
            this.logoListGrid.TabIndex = 0;
            this.logoListGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LogoListGrid_CellDoubleClick);
            // 
            // addLogoBtn
            // 
            this.addLogoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addLogoBtn.Location = new System.Drawing.Point(148, 92);
            this.addLogoBtn.Name = "addLogoBtn";
            this.addLogoBtn.Size = new System.Drawing.Size(96, 35);
            this.addLogoBtn.TabIndex = 1;
            this.addLogoBtn.Text = "Add Logo";
            this.addLogoBtn.UseVisualStyleBackColor = true;
            this.addLogoBtn.Click += new System.EventHandler(this.AddLogoBtn_Click);
            // 
            // deleteLogoBtn
            // 
            this.deleteLogoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteLogoBtn.Location = new System.Drawing.Point(148, 140);
            this.deleteLogoBtn.Name = "deleteLogoBtn";
            this.deleteLogoBtn.Size = new System.Drawing.Size(96, 35);
            this.deleteLogoBtn.TabIndex = 3;
            this.deleteLogoBtn.Text = "Delete Logo";
            this.deleteLogoBtn.UseVisualStyleBackColor = true;
            this.deleteLogoBtn.Click += new System.EventHandler(this.DeleteLogoBtn_Click);
            // 
            // deleteAllBtn
            // 
            this.deleteAllBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteAllBtn.Location = new System.Drawing.Point(18, 290);
            this.deleteAllBtn.Name = "deleteAllBtn";
            this.deleteAllBtn.Size = new System.Drawing.Size(122, 35);
            this.deleteAllBtn.TabIndex = 4;
            this.deleteAllBtn.Text = "Delete All Logo";
            this.deleteAllBtn.UseVisualStyleBackColor = true;
            this.deleteAllBtn.Click += new System.EventHandler(this.DeleteAllBtn_Click);
            // 
            // printLogoBtn
            // 
            this.printLogoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printLogoBtn.Location = new System.Drawing.Point(148, 188);
            this.printLogoBtn.Name = "printLogoBtn";
            this.printLogoBtn.Size = new System.Drawing.Size(96, 35);
            this.printLogoBtn.TabIndex = 5;
            this.printLogoBtn.Text = "Print Logo";
            this.printLogoBtn.UseVisualStyleBackColor = true;
            this.printLogoBtn.Click += new System.EventHandler(this.PrintLogoBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Status";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "Model";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "Version";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Serial";
            // 
            // statusText
            // 
            this.statusText.Enabled = false;
            this.statusText.Location = new System.Drawing.Point(93, 93);
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(115, 23);
            this.statusText.TabIndex = 10;
            // 
            // modelText
            // 
            this.modelText.Enabled = false;
            this.modelText.Location = new System.Drawing.Point(93, 123);
            this.modelText.Name = "modelText";
            this.modelText.Size = new System.Drawing.Size(115, 23);
            this.modelText.TabIndex = 11;
            // 
            // serialText
            // 
            this.serialText.Enabled = false;
            this.serialText.Location = new System.Drawing.Point(93, 154);
            this.serialText.Name = "serialText";
            this.serialText.Size = new System.Drawing.Size(115, 23);
            this.serialText.TabIndex = 12;
            // 
            // versionText
            // 
            this.versionText.Enabled = false;
            this.versionText.Location = new System.Drawing.Point(93, 182);
            this.versionText.Name = "versionText";
            this.versionText.Size = new System.Drawing.Size(115, 23);
            this.versionText.TabIndex = 13;
            // 
            // reloadBtn
            // 
            this.reloadBtn.Location = new System.Drawing.Point(75, 225);
            this.reloadBtn.Name = "reloadBtn";
            this.reloadBtn.Size = new System.Drawing.Size(96, 35);
            this.reloadBtn.TabIndex = 14;
            this.reloadBtn.Text = "Reload";
            this.reloadBtn.UseVisualStyleBackColor = true;
            this.reloadBtn.Click += new System.EventHandler(this.ReloadBtn_Click);
            // 
            // logoKey
            // 
            this.logoKey.HeaderText = "Key-Code";
            this.logoKey.Name = "logoKey";
            this.logoKey.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.logoListGrid);
            this.groupBox1.Controls.Add(this.addLogoBtn);
            this.groupBox1.Controls.Add(this.deleteLogoBtn);
            this.groupBox1.Controls.Add(this.deleteAllBtn);
            this.groupBox1.Controls.Add(this.printLogoBtn);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 342);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logo List";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.reloadBtn);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.versionText);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.serialText);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.modelText);
            this.groupBox2.Controls.Add(this.statusText);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(287, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 342);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Printer Info";
            // 
            // PrintiDListLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 366);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintiDListLogo";
            this.Text = "Print iD Logo Utility";
            ((System.ComponentModel.ISupportInitialize)(this.logoListGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion
        private System.Windows.Forms.DataGridView logoListGrid;
        private System.Windows.Forms.Button addLogoBtn;
        private System.Windows.Forms.Button deleteLogoBtn;
        private System.Windows.Forms.Button deleteAllBtn;
        private System.Windows.Forms.Button printLogoBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox statusText;
        private System.Windows.Forms.TextBox modelText;
        private System.Windows.Forms.TextBox serialText;
        private System.Windows.Forms.TextBox versionText;
        private System.Windows.Forms.Button reloadBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logoKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
