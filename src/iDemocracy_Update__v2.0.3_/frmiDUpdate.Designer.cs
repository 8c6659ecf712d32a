namespace iDemocracy_Update__v2._0._3_
{
    partial class frmiDUpdate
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
            this.lstWhatsNew = new System.Windows.Forms.ListBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.browse = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lstWhatsNew
            // 
            this.lstWhatsNew.FormattingEnabled = true;
            this.lstWhatsNew.Items.AddRange(new object[] {
            "What\'s new in version 2.0.3:",
            " - 1.1.3 Jailbreak and Media support!",
            " - Updated 1.1.2 Jailbreak."});
            this.lstWhatsNew.Location = new System.Drawing.Point(12, 12);
            this.lstWhatsNew.Name = "lstWhatsNew";
            this.lstWhatsNew.Size = new System.Drawing.Size(268, 134);
            this.lstWhatsNew.TabIndex = 0;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(12, 152);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(268, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update iDemocracy 2.0.x";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // browse
            // 
            this.browse.Description = "Find your iDemocracy installation (typically in a folder called \"Debug\")";
            // 
            // frmiDUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 185);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lstWhatsNew);
            this.Name = "frmiDUpdate";
            this.Text = "iDemocracy Update (v2.0.3)";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstWhatsNew;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.FolderBrowserDialog browse;
    }
}
