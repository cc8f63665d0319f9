namespace DBX_to_PST
{
    partial class ConvertForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnConvertNow = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdEMLx = new System.Windows.Forms.RadioButton();
            this.rdEML = new System.Windows.Forms.RadioButton();
            this.rdPST = new System.Windows.Forms.RadioButton();
            this.rdMSG = new System.Windows.Forms.RadioButton();
            this.rdMBoxSingle = new System.Windows.Forms.RadioButton();
            this.lblTotalMails = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblMess1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.rdExistingPST = new System.Windows.Forms.RadioButton();
            this.rdNewPST = new System.Windows.Forms.RadioButton();
            this.grpOtherOptions = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.grpOtherOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(3, 294);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select Output Location";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(7, 314);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(691, 23);
            this.txtOutput.TabIndex = 12;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(581, 357);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(118, 35);
            this.btnBrowse.TabIndex = 13;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnConvertNow
            // 
            this.btnConvertNow.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertNow.Image")));
            this.btnConvertNow.Location = new System.Drawing.Point(323, 471);
            this.btnConvertNow.Name = "btnConvertNow";
            this.btnConvertNow.Size = new System.Drawing.Size(118, 35);
            this.btnConvertNow.TabIndex = 15;
            this.btnConvertNow.Text = "Convert Now";
            this.btnConvertNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvertNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvertNow.UseVisualStyleBackColor = true;
            this.btnConvertNow.Click += new System.EventHandler(this.btnConvertNow_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Personal Storage File (*.pst)|*.pst";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Black;
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.progressBar1.Location = new System.Drawing.Point(35, 425);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(663, 12);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 16;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "browse.png");
            this.imageList1.Images.SetKeyName(1, "1454350782_contact-new.png");
            this.imageList1.Images.SetKeyName(2, "1454350808_calendar-clock.png");
            this.imageList1.Images.SetKeyName(3, "1454350864_tasks.png");
            this.imageList1.Images.SetKeyName(4, "journal.png");
            this.imageList1.Images.SetKeyName(5, "notes.png");
            this.imageList1.Images.SetKeyName(6, "rss.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdEMLx);
            this.groupBox2.Controls.Add(this.rdEML);
            this.groupBox2.Controls.Add(this.rdPST);
            this.groupBox2.Controls.Add(this.rdMSG);
            this.groupBox2.Controls.Add(this.rdMBoxSingle);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(2, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(719, 133);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Type";
            // 
            // rdEMLx
            // 
            this.rdEMLx.AutoSize = true;
            this.rdEMLx.BackColor = System.Drawing.Color.Transparent;
            this.rdEMLx.Location = new System.Drawing.Point(421, 92);
            this.rdEMLx.Name = "rdEMLx";
            this.rdEMLx.Size = new System.Drawing.Size(159, 19);
            this.rdEMLx.TabIndex = 10;
            this.rdEMLx.Text = "EMLx File Format (*.emlx)";
            this.rdEMLx.UseVisualStyleBackColor = false;
            this.rdEMLx.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // rdEML
            // 
            this.rdEML.AutoSize = true;
            this.rdEML.BackColor = System.Drawing.Color.Transparent;
            this.rdEML.Location = new System.Drawing.Point(139, 92);
            this.rdEML.Name = "rdEML";
            this.rdEML.Size = new System.Drawing.Size(149, 19);
            this.rdEML.TabIndex = 9;
            this.rdEML.Text = "EML File Format (*.eml)";
            this.rdEML.UseVisualStyleBackColor = false;
            this.rdEML.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // rdPST
            // 
            this.rdPST.AutoSize = true;
            this.rdPST.BackColor = System.Drawing.Color.Transparent;
            this.rdPST.Checked = true;
            this.rdPST.Location = new System.Drawing.Point(57, 32);
            this.rdPST.Name = "rdPST";
            this.rdPST.Size = new System.Drawing.Size(139, 19);
            this.rdPST.TabIndex = 8;
            this.rdPST.TabStop = true;
            this.rdPST.Text = "Convert to PST (*.pst)";
            this.rdPST.UseVisualStyleBackColor = false;
            this.rdPST.Click += new System.EventHandler(this.rdPST_Click);
            // 
            // rdMSG
            // 
            this.rdMSG.AutoSize = true;
            this.rdMSG.BackColor = System.Drawing.Color.Transparent;
            this.rdMSG.Location = new System.Drawing.Point(286, 32);
            this.rdMSG.Name = "rdMSG";
            this.rdMSG.Size = new System.Drawing.Size(154, 19);
            this.rdMSG.TabIndex = 4;
            this.rdMSG.Text = "MSG File Format (*.msg)";
            this.rdMSG.UseVisualStyleBackColor = false;
            this.rdMSG.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // rdMBoxSingle
            // 
            this.rdMBoxSingle.AutoSize = true;
            this.rdMBoxSingle.BackColor = System.Drawing.Color.Transparent;
            this.rdMBoxSingle.Location = new System.Drawing.Point(527, 32);
            this.rdMBoxSingle.Name = "rdMBoxSingle";
            this.rdMBoxSingle.Size = new System.Drawing.Size(125, 19);
            this.rdMBoxSingle.TabIndex = 2;
            this.rdMBoxSingle.Text = "MBox File (*.mbox)";
            this.rdMBoxSingle.UseVisualStyleBackColor = false;
            this.rdMBoxSingle.Click += new System.EventHandler(this.rdMSG_Click);
            // 
            // lblTotalMails
            // 
            this.lblTotalMails.AutoSize = true;
            this.lblTotalMails.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMails.ForeColor = System.Drawing.Color.Green;
            this.lblTotalMails.Location = new System.Drawing.Point(209, 372);
            this.lblTotalMails.Name = "lblTotalMails";
            this.lblTotalMails.Size = new System.Drawing.Size(0, 16);
            this.lblTotalMails.TabIndex = 47;
            // 
            // lblMess1
            // 
            this.lblMess1.AutoSize = true;
            this.lblMess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess1.ForeColor = System.Drawing.Color.Red;
            this.lblMess1.Location = new System.Drawing.Point(16, 370);
            this.lblMess1.Name = "lblMess1";
            this.lblMess1.Size = new System.Drawing.Size(0, 16);
            this.lblMess1.TabIndex = 51;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PST File Format (*.pst)|*.pst";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "MBOX File Format (*.mbox)|*.mbox";
            // 
            // rdExistingPST
            // 
            this.rdExistingPST.AutoSize = true;
            this.rdExistingPST.BackColor = System.Drawing.Color.Transparent;
            this.rdExistingPST.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdExistingPST.Location = new System.Drawing.Point(416, 51);
            this.rdExistingPST.Name = "rdExistingPST";
            this.rdExistingPST.Size = new System.Drawing.Size(131, 19);
            this.rdExistingPST.TabIndex = 64;
            this.rdExistingPST.Text = "Use Existing PST File";
            this.rdExistingPST.UseVisualStyleBackColor = false;
            // 
            // rdNewPST
            // 
            this.rdNewPST.AutoSize = true;
            this.rdNewPST.BackColor = System.Drawing.Color.Transparent;
            this.rdNewPST.Checked = true;
            this.rdNewPST.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdNewPST.Location = new System.Drawing.Point(182, 51);
            this.rdNewPST.Name = "rdNewPST";
            this.rdNewPST.Size = new System.Drawing.Size(139, 19);
            this.rdNewPST.TabIndex = 63;
            this.rdNewPST.TabStop = true;
            this.rdNewPST.Text = "Create  New  PST  File";
            this.rdNewPST.UseVisualStyleBackColor = false;
            // 
            // grpOtherOptions
            // 
            this.grpOtherOptions.Controls.Add(this.rdExistingPST);
            this.grpOtherOptions.Controls.Add(this.rdNewPST);
            this.grpOtherOptions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpOtherOptions.ForeColor = System.Drawing.Color.Navy;
            this.grpOtherOptions.Location = new System.Drawing.Point(2, 155);
            this.grpOtherOptions.Name = "grpOtherOptions";
            this.grpOtherOptions.Size = new System.Drawing.Size(719, 115);
            this.grpOtherOptions.TabIndex = 65;
            this.grpOtherOptions.TabStop = false;
            this.grpOtherOptions.Text = "Other Options";
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 237, 254);
            this.ClientSize = new System.Drawing.Size(735, 519);
            this.Controls.Add(this.grpOtherOptions);
            this.Controls.Add(this.lblMess1);
            this.Controls.Add(this.lblTotalMails);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnConvertNow);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Options";
            this.Load += new System.EventHandler(this.ConvertForm_Load);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpOtherOptions.ResumeLayout(false);
            this.grpOtherOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnConvertNow;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblTotalMails;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblMess1;
        private System.Windows.Forms.RadioButton rdMSG;
        private System.Windows.Forms.RadioButton rdMBoxSingle;
        private System.Windows.Forms.RadioButton rdPST;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.RadioButton rdExistingPST;
        private System.Windows.Forms.RadioButton rdNewPST;
        private System.Windows.Forms.GroupBox grpOtherOptions;
        private System.Windows.Forms.RadioButton rdEMLx;
        private System.Windows.Forms.RadioButton rdEML;
    }
}
