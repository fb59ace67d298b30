namespace freepdfcompressor
{
    partial class CompressForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressForm));
            this.pdfGroupBox = new System.Windows.Forms.GroupBox();
            this.pdfButton = new System.Windows.Forms.Button();
            this.pdfTextBox = new System.Windows.Forms.TextBox();
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.outputButton = new System.Windows.Forms.Button();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.defaultRadioButton = new System.Windows.Forms.RadioButton();
            this.prepressRadioButton = new System.Windows.Forms.RadioButton();
            this.printerRadioButton = new System.Windows.Forms.RadioButton();
            this.ebookRadioButton = new System.Windows.Forms.RadioButton();
            this.screenRadioButton = new System.Windows.Forms.RadioButton();
            this.compressButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.progressGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.progressLabel = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.stopButton = new System.Windows.Forms.Button();
            this.pdfGroupBox.SuspendLayout();
            this.outputGroupBox.SuspendLayout();
            this.settingsGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdfGroupBox
            // 
            this.pdfGroupBox.Controls.Add(this.pdfButton);
            this.pdfGroupBox.Controls.Add(this.pdfTextBox);
            this.pdfGroupBox.Location = new System.Drawing.Point(12, 12);
            this.pdfGroupBox.Name = "pdfGroupBox";
            this.pdfGroupBox.Size = new System.Drawing.Size(440, 60);
            this.pdfGroupBox.TabIndex = 0;
            this.pdfGroupBox.TabStop = false;
            this.pdfGroupBox.Text = "PDF File";
            // 
            // pdfButton
            // 
            this.pdfButton.Location = new System.Drawing.Point(352, 23);
            this.pdfButton.Name = "pdfButton";
            this.pdfButton.Size = new System.Drawing.Size(75, 23);
            this.pdfButton.TabIndex = 1;
            this.pdfButton.Text = "Browse";
            this.pdfButton.UseVisualStyleBackColor = true;
            this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
            // 
            // pdfTextBox
            // 
            this.pdfTextBox.Location = new System.Drawing.Point(16, 24);
            this.pdfTextBox.Name = "pdfTextBox";
            this.pdfTextBox.Size = new System.Drawing.Size(330, 21);
            this.pdfTextBox.TabIndex = 0;
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Controls.Add(this.outputButton);
            this.outputGroupBox.Controls.Add(this.outputTextBox);
            this.outputGroupBox.Location = new System.Drawing.Point(12, 87);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new System.Drawing.Size(440, 60);
            this.outputGroupBox.TabIndex = 1;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "Output File";
            // 
            // outputButton
            // 
            this.outputButton.Location = new System.Drawing.Point(352, 22);
            this.outputButton.Name = "outputButton";
            this.outputButton.Size = new System.Drawing.Size(75, 23);
            this.outputButton.TabIndex = 2;
            this.outputButton.Text = "Save As";
            this.outputButton.UseVisualStyleBackColor = true;
            this.outputButton.Click += new System.EventHandler(this.outputButton_Click);
            // 
            // outputTextBox
            // 
            this.outputTextBox.Location = new System.Drawing.Point(16, 23);
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.Size = new System.Drawing.Size(330, 21);
            this.outputTextBox.TabIndex = 0;
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.defaultRadioButton);
            this.settingsGroupBox.Controls.Add(this.prepressRadioButton);
            this.settingsGroupBox.Controls.Add(this.printerRadioButton);
            this.settingsGroupBox.Controls.Add(this.ebookRadioButton);
            this.settingsGroupBox.Controls.Add(this.screenRadioButton);
            this.settingsGroupBox.Location = new System.Drawing.Point(12, 163);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(440, 150);
            this.settingsGroupBox.TabIndex = 2;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Settings";
            // 
            // defaultRadioButton
            // 
            this.defaultRadioButton.AutoSize = true;
            this.defaultRadioButton.Location = new System.Drawing.Point(16, 114);
            this.defaultRadioButton.Name = "defaultRadioButton";
            this.defaultRadioButton.Size = new System.Drawing.Size(389, 16);
            this.defaultRadioButton.TabIndex = 4;
            this.defaultRadioButton.Text = "Default - a wide variety of uses, possibly larger output file";
            this.defaultRadioButton.UseVisualStyleBackColor = true;
            // 
            // prepressRadioButton
            // 
            this.prepressRadioButton.AutoSize = true;
            this.prepressRadioButton.Location = new System.Drawing.Point(16, 92);
            this.prepressRadioButton.Name = "prepressRadioButton";
            this.prepressRadioButton.Size = new System.Drawing.Size(365, 16);
            this.prepressRadioButton.TabIndex = 3;
            this.prepressRadioButton.Text = "Prepress - high quality, color preserving, 300 dpi images";
            this.prepressRadioButton.UseVisualStyleBackColor = true;
            // 
            // printerRadioButton
            // 
            this.printerRadioButton.AutoSize = true;
            this.printerRadioButton.Location = new System.Drawing.Point(16, 70);
            this.printerRadioButton.Name = "printerRadioButton";
            this.printerRadioButton.Size = new System.Drawing.Size(251, 16);
            this.printerRadioButton.TabIndex = 2;
            this.printerRadioButton.Text = "Printer - high quality, 300 dpi images";
            this.printerRadioButton.UseVisualStyleBackColor = true;
            // 
            // ebookRadioButton
            // 
            this.ebookRadioButton.AutoSize = true;
            this.ebookRadioButton.Location = new System.Drawing.Point(16, 48);
            this.ebookRadioButton.Name = "ebookRadioButton";
            this.ebookRadioButton.Size = new System.Drawing.Size(347, 16);
            this.ebookRadioButton.TabIndex = 1;
            this.ebookRadioButton.Text = "eBook - medium resolution, low quality, 150 dpi images";
            this.ebookRadioButton.UseVisualStyleBackColor = true;
            // 
            // screenRadioButton
            // 
            this.screenRadioButton.AutoSize = true;
            this.screenRadioButton.Checked = true;
            this.screenRadioButton.Location = new System.Drawing.Point(16, 26);
            this.screenRadioButton.Name = "screenRadioButton";
            this.screenRadioButton.Size = new System.Drawing.Size(407, 16);
            this.screenRadioButton.TabIndex = 0;
            this.screenRadioButton.TabStop = true;
            this.screenRadioButton.Text = "Screen - low resolution, screen-view-only quality, 72 dpi images";
            this.screenRadioButton.UseVisualStyleBackColor = true;
            // 
            // compressButton
            // 
            this.compressButton.Location = new System.Drawing.Point(215, 406);
            this.compressButton.Name = "compressButton";
            this.compressButton.Size = new System.Drawing.Size(75, 23);
            this.compressButton.TabIndex = 3;
            this.compressButton.Text = "Compress";
            this.compressButton.UseVisualStyleBackColor = true;
            this.compressButton.Click += new System.EventHandler(this.compressButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(377, 407);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(12, 412);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(155, 12);
            this.linkLabel.TabIndex = 5;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "www.docsqueeze.example";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // progressGroupBox
            // 
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.Controls.Add(this.progressLabel);
            this.progressGroupBox.Location = new System.Drawing.Point(12, 330);
            this.progressGroupBox.Name = "progressGroupBox";
            this.progressGroupBox.Size = new System.Drawing.Size(440, 60);
            this.progressGroupBox.TabIndex = 6;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 22);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(330, 23);
            this.progressBar.TabIndex = 2;
            // 
            // progressLabel
            // 
            this.progressLabel.Location = new System.Drawing.Point(352, 21);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(70, 24);
            this.progressLabel.TabIndex = 1;
            this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "pdf";
            this.openFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "pdf";
            this.saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(296, 407);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 7;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // CompressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 441);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.progressGroupBox);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.compressButton);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.pdfGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompressForm";
            this.Text = "Free PDF Compressor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompressForm_FormClosing);
            this.pdfGroupBox.ResumeLayout(false);
            this.pdfGroupBox.PerformLayout();
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.progressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private System.Windows.Forms.GroupBox pdfGroupBox;
        private System.Windows.Forms.Button pdfButton;
        private System.Windows.Forms.TextBox pdfTextBox;
        private System.Windows.Forms.GroupBox outputGroupBox;
        private System.Windows.Forms.TextBox outputTextBox;
        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.RadioButton defaultRadioButton;
        private System.Windows.Forms.RadioButton prepressRadioButton;
        private System.Windows.Forms.RadioButton printerRadioButton;
        private System.Windows.Forms.RadioButton ebookRadioButton;
        private System.Windows.Forms.RadioButton screenRadioButton;
        private System.Windows.Forms.Button compressButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Button outputButton;
        private System.Windows.Forms.GroupBox progressGroupBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button stopButton;
    }
}
