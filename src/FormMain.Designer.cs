namespace LSTester
{
    partial class FormMain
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExecute = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.radioButtonFreeImage = new System.Windows.Forms.RadioButton();
            this.radioButtonSaveTiff = new System.Windows.Forms.RadioButton();
            this.radioButtonConvertImage = new System.Windows.Forms.RadioButton();
            this.radioButtonReadImage = new System.Windows.Forms.RadioButton();
            this.radioButtonCodeLine = new System.Windows.Forms.RadioButton();
            this.radioButtonReadBadge = new System.Windows.Forms.RadioButton();
            this.radioButtonDocHandle = new System.Windows.Forms.RadioButton();
            this.radioButtonClose = new System.Windows.Forms.RadioButton();
            this.radioButtonOpen = new System.Windows.Forms.RadioButton();
            this.labelMessage = new System.Windows.Forms.Label();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonExecute
            // 
            this.buttonExecute.Location = new System.Drawing.Point(30, 579);
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new System.Drawing.Size(485, 75);
            this.buttonExecute.TabIndex = 0;
            this.buttonExecute.Text = "Ejecutar";
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.radioButtonFreeImage);
            this.groupBoxOptions.Controls.Add(this.radioButtonSaveTiff);
            this.groupBoxOptions.Controls.Add(this.radioButtonConvertImage);
            this.groupBoxOptions.Controls.Add(this.radioButtonReadImage);
            this.groupBoxOptions.Controls.Add(this.radioButtonCodeLine);
            this.groupBoxOptions.Controls.Add(this.radioButtonReadBadge);
            this.groupBoxOptions.Controls.Add(this.radioButtonDocHandle);
            this.groupBoxOptions.Controls.Add(this.radioButtonClose);
            this.groupBoxOptions.Controls.Add(this.radioButtonOpen);
            this.groupBoxOptions.Location = new System.Drawing.Point(30, 30);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(485, 442);
            this.groupBoxOptions.TabIndex = 1;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Funciones LSApi";
            // 
            // radioButtonFreeImage
            // 
            this.radioButtonFreeImage.AutoSize = true;
            this.radioButtonFreeImage.Location = new System.Drawing.Point(243, 193);
            this.radioButtonFreeImage.Name = "radioButtonFreeImage";
            this.radioButtonFreeImage.Size = new System.Drawing.Size(145, 29);
            this.radioButtonFreeImage.TabIndex = 8;
            this.radioButtonFreeImage.Text = "FreeImage";
            this.radioButtonFreeImage.UseVisualStyleBackColor = true;
            this.radioButtonFreeImage.CheckedChanged += new System.EventHandler(this.radioButtonFreeImage_CheckedChanged);
            // 
            // radioButtonSaveTiff
            // 
            this.radioButtonSaveTiff.AutoSize = true;
            this.radioButtonSaveTiff.Location = new System.Drawing.Point(243, 144);
            this.radioButtonSaveTiff.Name = "radioButtonSaveTiff";
            this.radioButtonSaveTiff.Size = new System.Drawing.Size(122, 29);
            this.radioButtonSaveTiff.TabIndex = 7;
            this.radioButtonSaveTiff.Text = "SaveTiff";
            this.radioButtonSaveTiff.UseVisualStyleBackColor = true;
            this.radioButtonSaveTiff.CheckedChanged += new System.EventHandler(this.radioButtonSaveTiff_CheckedChanged);
            // 
            // radioButtonConvertImage
            // 
            this.radioButtonConvertImage.AutoSize = true;
            this.radioButtonConvertImage.Location = new System.Drawing.Point(243, 95);
            this.radioButtonConvertImage.Name = "radioButtonConvertImage";
            this.radioButtonConvertImage.Size = new System.Drawing.Size(230, 29);
            this.radioButtonConvertImage.TabIndex = 6;
            this.radioButtonConvertImage.Text = "ConvertImageBwEx";
            this.radioButtonConvertImage.UseVisualStyleBackColor = true;
            this.radioButtonConvertImage.CheckedChanged += new System.EventHandler(this.radioButtonConvertImage_CheckedChanged);
            // 
            // radioButtonReadImage
            // 
            this.radioButtonReadImage.AutoSize = true;
            this.radioButtonReadImage.Location = new System.Drawing.Point(243, 47);
            this.radioButtonReadImage.Name = "radioButtonReadImage";
            this.radioButtonReadImage.Size = new System.Drawing.Size(152, 29);
            this.radioButtonReadImage.TabIndex = 5;
            this.radioButtonReadImage.Text = "ReadImage";
            this.radioButtonReadImage.UseVisualStyleBackColor = true;
            this.radioButtonReadImage.CheckedChanged += new System.EventHandler(this.radioButtonReadImage_CheckedChanged);
            // 
            // radioButtonCodeLine
            // 
            this.radioButtonCodeLine.AutoSize = true;
            this.radioButtonCodeLine.Location = new System.Drawing.Point(23, 241);
            this.radioButtonCodeLine.Name = "radioButtonCodeLine";
            this.radioButtonCodeLine.Size = new System.Drawing.Size(186, 29);
            this.radioButtonCodeLine.TabIndex = 4;
            this.radioButtonCodeLine.Text = "ReadCodeLine";
            this.radioButtonCodeLine.UseVisualStyleBackColor = true;
            this.radioButtonCodeLine.CheckedChanged += new System.EventHandler(this.radioButtonCodeLine_CheckedChanged);
            // 
            // radioButtonReadBadge
            // 
            this.radioButtonReadBadge.AutoSize = true;
            this.radioButtonReadBadge.Location = new System.Drawing.Point(23, 193);
            this.radioButtonReadBadge.Name = "radioButtonReadBadge";
            this.radioButtonReadBadge.Size = new System.Drawing.Size(156, 29);
            this.radioButtonReadBadge.TabIndex = 3;
            this.radioButtonReadBadge.Text = "ReadBadge";
            this.radioButtonReadBadge.UseVisualStyleBackColor = true;
            this.radioButtonReadBadge.CheckedChanged += new System.EventHandler(this.radioButtonReadBadge_CheckedChanged);
            // 
            // radioButtonDocHandle
            // 
            this.radioButtonDocHandle.AutoSize = true;
            this.radioButtonDocHandle.Location = new System.Drawing.Point(23, 144);
            this.radioButtonDocHandle.Name = "radioButtonDocHandle";
            this.radioButtonDocHandle.Size = new System.Drawing.Size(149, 29);
            this.radioButtonDocHandle.TabIndex = 2;
            this.radioButtonDocHandle.Text = "DocHandle";
            this.radioButtonDocHandle.UseVisualStyleBackColor = true;
            this.radioButtonDocHandle.CheckedChanged += new System.EventHandler(this.radioButtonDocHandle_CheckedChanged);
            // 
            // radioButtonClose
            // 
            this.radioButtonClose.AutoSize = true;
            this.radioButtonClose.Location = new System.Drawing.Point(23, 95);
            this.radioButtonClose.Name = "radioButtonClose";
            this.radioButtonClose.Size = new System.Drawing.Size(98, 29);
            this.radioButtonClose.TabIndex = 1;
            this.radioButtonClose.Text = "Close";
            this.radioButtonClose.UseVisualStyleBackColor = true;
            this.radioButtonClose.CheckedChanged += new System.EventHandler(this.radioButtonClose_CheckedChanged);
            // 
            // radioButtonOpen
            // 
            this.radioButtonOpen.AutoSize = true;
            this.radioButtonOpen.Checked = true;
            this.radioButtonOpen.Location = new System.Drawing.Point(23, 47);
            this.radioButtonOpen.Name = "radioButtonOpen";
            this.radioButtonOpen.Size = new System.Drawing.Size(95, 29);
            this.radioButtonOpen.TabIndex = 0;
            this.radioButtonOpen.TabStop = true;
            this.radioButtonOpen.Text = "Open";
            this.radioButtonOpen.UseVisualStyleBackColor = true;
            this.radioButtonOpen.CheckedChanged += new System.EventHandler(this.radioButtonOpen_CheckedChanged);
            this.radioButtonOpen.Click += new System.EventHandler(this.radioButtonOpen_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelMessage.ForeColor = System.Drawing.Color.Blue;
            this.labelMessage.Location = new System.Drawing.Point(30, 494);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(485, 64);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 678);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonExecute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "Tester LS100 - Zensatia Labs";
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonExecute;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.RadioButton radioButtonClose;
        private System.Windows.Forms.RadioButton radioButtonOpen;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.RadioButton radioButtonDocHandle;
        private System.Windows.Forms.RadioButton radioButtonReadBadge;
        private System.Windows.Forms.RadioButton radioButtonCodeLine;
        private System.Windows.Forms.RadioButton radioButtonReadImage;
        private System.Windows.Forms.RadioButton radioButtonConvertImage;
        private System.Windows.Forms.RadioButton radioButtonSaveTiff;
        private System.Windows.Forms.RadioButton radioButtonFreeImage;
    }
}
