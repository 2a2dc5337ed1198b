namespace TestToolUI
{
    partial class FormTestMain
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
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonList = new System.Windows.Forms.Button();
            this.treeView = new System.Windows.Forms.TreeView();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.labelChecksum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(12, 12);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(379, 20);
            this.textBoxPath.TabIndex = 0;
            // 
            // buttonList
            // 
            this.buttonList.Location = new System.Drawing.Point(397, 10);
            this.buttonList.Name = "buttonList";
            this.buttonList.Size = new System.Drawing.Size(75, 23);
            this.buttonList.TabIndex = 1;
            this.buttonList.Text = "List";
            this.buttonList.UseVisualStyleBackColor = true;
            this.buttonList.Click += new System.EventHandler(this.buttonList_Click);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 39);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(460, 250);
            this.treeView.TabIndex = 2;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(12, 295);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(75, 23);
            this.buttonGenerate.TabIndex = 3;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // labelChecksum
            // 
            this.labelChecksum.AutoSize = true;
            this.labelChecksum.Location = new System.Drawing.Point(12, 328);
            this.labelChecksum.Name = "labelChecksum";
            this.labelChecksum.Size = new System.Drawing.Size(0, 13);
            this.labelChecksum.TabIndex = 4;
            // 
            // FormTestMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 351);
            this.Controls.Add(this.labelChecksum);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.buttonList);
            this.Controls.Add(this.textBoxPath);
            this.Name = "FormTestMain";
            this.Text = "TestToolUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Button buttonList;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Label labelChecksum;
    }
}
