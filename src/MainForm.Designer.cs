namespace MelneLio
{
    partial class MainForm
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
            this.openButton = new System.Windows.Forms.Button();
            this.scheduleTreeView = new System.Windows.Forms.TreeView();
            this.scrollMessageTextBox = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(12, 12);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 0;
            this.openButton.Text = "Open...";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // scheduleTreeView
            // 
            this.scheduleTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleTreeView.Location = new System.Drawing.Point(12, 41);
            this.scheduleTreeView.Name = "scheduleTreeView";
            this.scheduleTreeView.Size = new System.Drawing.Size(460, 276);
            this.scheduleTreeView.TabIndex = 1;
            // 
            // scrollMessageTextBox
            // 
            this.scrollMessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollMessageTextBox.Location = new System.Drawing.Point(12, 323);
            this.scrollMessageTextBox.Name = "scrollMessageTextBox";
            this.scrollMessageTextBox.ReadOnly = true;
            this.scrollMessageTextBox.Size = new System.Drawing.Size(460, 20);
            this.scrollMessageTextBox.TabIndex = 2;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Playlist (*.xml)|*.xml";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.scrollMessageTextBox);
            this.Controls.Add(this.scheduleTreeView);
            this.Controls.Add(this.openButton);
            this.Name = "MainForm";
            this.Text = "Playlist";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.TreeView scheduleTreeView;
        private System.Windows.Forms.TextBox scrollMessageTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
