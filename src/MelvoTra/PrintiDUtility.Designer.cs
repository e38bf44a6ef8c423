using System.Drawing;
using System.Windows.Forms;

namespace MelvoTra
{
    partial class PrintiDUtility
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        void InitializeComponent()
        {
            this.originalPicture = new PictureBox();
            this.imageFileDialog = new OpenFileDialog();
            this.chooseBtn       = new Button();
            this.panel1          = new Panel();
            this.ProcessedPicture= new PictureBox();
            this.panel2          = new Panel();
            this.resizeChkBox    = new CheckBox();
            this.sizeNum         = new NumericUpDown();
            this.label3          = new Label();
            this.testPrintBtn    = new Button();
            this.sendLogoBtn     = new Button();
            this.groupBox1       = new GroupBox();
            this.centerChkBox    = new CheckBox();
            this.groupBox2       = new GroupBox();
            this.halftoneComboBox= new ComboBox();
            this.contrastTrackBar = new TrackBar();
            this.brightnessTrackBar = new TrackBar();
            var label1           = new Label();
            var label2           = new Label();
            var label5           = new Label();
            
            ((System.ComponentModel.ISupportInitialize)(this.originalPicture)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessedPicture)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(48, 359);
            label1.Name = "label1";
            label1.Size = new Size(75, 17);
            label1.TabIndex = 17;
            label1.Text = "Brightness";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(49, 410);
            label2.Name = "label2";
            label2.Size = new Size(61, 17);
            label2.TabIndex = 19;
            label2.Text = "Contrast";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(49, 304);
            label5.Name = "label5";
            label5.Size = new Size(61, 17);
            label5.TabIndex = 21;
            label5.Text = "Halftone";
            // 
            // originalPicture
            // 
            this.originalPicture.Location = new System.Drawing.Point(0, 0);
            this.originalPicture.Name = "originalPicture";
            this.originalPicture.Size = new Size(288, 237);
            this.originalPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.originalPicture.TabIndex = 0;
            this.originalPicture.TabStop = false;
            // 
            // imageFileDialog
            // 
            this.imageFileDialog.Filter = "Image files|*.jpg;*.jpeg;*.jpe;*.jfif;*.png";
            // 
            // chooseBtn
            // 
            this.chooseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chooseBtn.Location = new System.Drawing.Point(12, 422);
            this.chooseBtn.Name = "chooseBtn";
            this.chooseBtn.Size = new Size(110, 35);
            this.chooseBtn.TabIndex = 2;
            this.chooseBtn.Text = "Choose Image";
            this.chooseBtn.UseVisualStyleBackColor = true;
            this.chooseBtn.Click += new System.EventHandler(this.ChooseBtn_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.originalPicture);
            this.panel1.Location = new System.Drawing.Point(45, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(290, 250);
            this.panel1.TabIndex = 5;
            // 
            // ProcessedPicture
            // 
            this.ProcessedPicture.Location = new System.Drawing.Point(0, 0);
            this.ProcessedPicture.Name = "ProcessedPicture";
            this.ProcessedPicture.Size = new Size(288, 237);
            this.ProcessedPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.ProcessedPicture.TabIndex = 0;
            this.ProcessedPicture.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ProcessedPicture);
            this.panel2.Location = new System.Drawing.Point(51, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(290, 250);
            this.panel2.TabIndex = 6;
            // 
            // resizeChkBox
            // 
            this.resizeChkBox.AutoSize = true;
            this.resizeChkBox.Location = new System.Drawing.Point(46, 305);
            this.resizeChkBox.Name = "resizeChkBox";
            this.resizeChkBox.Size = new Size(70, 21);
            this.resizeChkBox.TabIndex = 7;
            this.resizeChkBox.Text = "Resize";
            this.resizeChkBox.UseVisualStyleBackColor = true;
            this.resizeChkBox.CheckedChanged += new System.EventHandler(this.ResizeChkBox_CheckedChanged);
            // 
            // sizeNum
            // 
            this.sizeNum.Location = new System.Drawing.Point(247, 303);
            this.sizeNum.Maximum = new decimal(new int[] {
            72, 0, 0, 0});
            this.sizeNum.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.sizeNum.Name = "sizeNum";
            this.sizeNum.Size = new Size(52, 23);
            this.sizeNum.TabIndex = 8;
            this.sizeNum.Value = new decimal(new int[] {
            72, 0, 0, 0});
            this.sizeNum.ValueChanged += new System.EventHandler(this.SizeNum_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(305, 305);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "mm";
            // 
            // testPrintBtn
            // 
            this.testPrintBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.testPrintBtn.Location = new System.Drawing.Point(283, 422);
            this.testPrintBtn.Name = "testPrintBtn";
            this.testPrintBtn.Size = new Size(110, 35);
            this.testPrintBtn.TabIndex = 12;
            this.testPrintBtn.Text = "Test Print";
            this.testPrintBtn.UseVisualStyleBackColor = true;
            this.testPrintBtn.Click += new System.EventHandler(this.TestPrintBtn_Click);
            // 
            // sendLogoBtn
            // 
            this.sendLogoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sendLogoBtn.Location = new System.Drawing.Point(147, 422);
            this.sendLogoBtn.Name = "sendLogoBtn";
            this.sendLogoBtn.Size = new Size(110, 35);
            this.sendLogoBtn.TabIndex = 13;
            this.sendLogoBtn.Text = "Send Logo";
            this.sendLogoBtn.UseVisualStyleBackColor = true;
            this.sendLogoBtn.Click += new System.EventHandler(this.SendLogoBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.centerChkBox);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.resizeChkBox);
            this.groupBox1.Controls.Add(this.sizeNum);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(381, 378);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Original";
            // 
            // centerChkBox
            // 
            this.centerChkBox.AutoSize = true;
            this.centerChkBox.Checked = true;
            this.centerChkBox.CheckState = CheckState.Checked;
            this.centerChkBox.Location = new System.Drawing.Point(46, 332);
            this.centerChkBox.Name = "centerChkBox";
            this.centerChkBox.Size = new Size(69, 21);
            this.centerChkBox.TabIndex = 10;
            this.centerChkBox.Text = "Center";
            this.centerChkBox.UseVisualStyleBackColor = true;
            this.centerChkBox.CheckedChanged += new System.EventHandler(this.CenterChkBox_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(label5);
            this.groupBox2.Controls.Add(this.halftoneComboBox);
            this.groupBox2.Controls.Add(label2);
            this.groupBox2.Controls.Add(this.contrastTrackBar);
            this.groupBox2.Controls.Add(label1);
            this.groupBox2.Controls.Add(this.brightnessTrackBar);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox2.Location = new System.Drawing.Point(425, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(392, 457);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Processed";
            // 
            // halftoneComboBox
            // 
            this.halftoneComboBox.FormattingEnabled = true;
            this.halftoneComboBox.Items.AddRange(new object[] {
            "Dithering",
            "Error diffusion",
            "None"});
            this.halftoneComboBox.Location = new System.Drawing.Point(140, 301);
            this.halftoneComboBox.Name = "halftoneComboBox";
            this.halftoneComboBox.Size = new Size(202, 24);
            this.halftoneComboBox.TabIndex = 20;
            this.halftoneComboBox.SelectedIndexChanged += new System.EventHandler(this.HalftoneComboBox_SelectedIndexChanged);
            // 
            // contrastTrackBar
            // 
            this.contrastTrackBar.LargeChange = 20;
            this.contrastTrackBar.Location = new System.Drawing.Point(140, 410);
            this.contrastTrackBar.Maximum = 300;
            this.contrastTrackBar.Minimum = 100;
            this.contrastTrackBar.Name = "contrastTrackBar";
            this.contrastTrackBar.Size = new Size(202, 45);
            this.contrastTrackBar.SmallChange = 20;
            this.contrastTrackBar.TabIndex = 18;
            this.contrastTrackBar.TickFrequency = 20;
            this.contrastTrackBar.Value = 100;
            this.contrastTrackBar.Scroll += new System.EventHandler(this.ContrastTrackBar_Scroll);
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.LargeChange = 10;
            this.brightnessTrackBar.Location = new System.Drawing.Point(140, 359);
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Size = new Size(202, 45);
            this.brightnessTrackBar.SmallChange = 10;
            this.brightnessTrackBar.TabIndex = 16;
            this.brightnessTrackBar.TickFrequency = 10;
            this.brightnessTrackBar.Scroll += new System.EventHandler(this.BrightnessTrackBar_Scroll);
            // 
            // PrintiDUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(830, 487);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.sendLogoBtn);
            this.Controls.Add(this.testPrintBtn);
            this.Controls.Add(this.chooseBtn);
            this.Icon = ((System.Drawing.Icon)(new System.ComponentModel.ComponentResourceManager(typeof(PrintiDUtility)).GetObject("$this.Icon")));
            this.Name = "PrintiDUtility";
            this.Text = "Print iD Utility";
            this.Load += new System.EventHandler(this.PrintiDUtility_Load);
            ((System.ComponentModel.ISupportInitialize)(this.originalPicture)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessedPicture)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PictureBox originalPicture;
        private OpenFileDialog imageFileDialog;
        private Button chooseBtn;
        private Panel panel1;
        private PictureBox ProcessedPicture;
        private Panel panel2;
        private CheckBox resizeChkBox;
        private NumericUpDown sizeNum;
        private Label label3;
        private Button testPrintBtn;
        private Button sendLogoBtn;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TrackBar brightnessTrackBar;
        private TrackBar contrastTrackBar;
        private CheckBox centerChkBox;
        private ComboBox halftoneComboBox;
    }
}
