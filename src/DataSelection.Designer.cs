namespace ValriNor
{
    partial class DataSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSelection));
            this.listofcallsavailable = new System.Windows.Forms.CheckedListBox();
            this.submit = new System.Windows.Forms.Button();
            this.listname = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listofcallsavailable
            // 
            this.listofcallsavailable.FormattingEnabled = true;
            this.listofcallsavailable.Location = new System.Drawing.Point(15, 29);
            this.listofcallsavailable.Name = "listofcallsavailable";
            this.listofcallsavailable.Size = new System.Drawing.Size(349, 304);
            this.listofcallsavailable.TabIndex = 0;
            this.listofcallsavailable.SelectedIndexChanged += new System.EventHandler(this.listofcallsavailable_SelectedIndexChanged);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(213, 339);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(151, 23);
            this.submit.TabIndex = 1;
            this.submit.Text = "Submit";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // listname
            // 
            this.listname.AutoSize = true;
            this.listname.Location = new System.Drawing.Point(12, 9);
            this.listname.Name = "listname";
            this.listname.Size = new System.Drawing.Size(82, 13);
            this.listname.TabIndex = 2;
            this.listname.Text = "Select Data Set";
            // 
            // DataSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 370);
            this.Controls.Add(this.listname);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.listofcallsavailable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Selection";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox listofcallsavailable;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.Label listname;
    }
}
