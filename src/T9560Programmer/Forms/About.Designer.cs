namespace T9560Programmer.Forms
{
    partial class About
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.versionLabel = new DevExpress.XtraEditors.LabelControl();
            this.rightsRerservedLabel = new DevExpress.XtraEditors.LabelControl();
            this.appNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.TALMEVIOLinkLabel = new System.Windows.Forms.LinkLabel();
            this._Picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._Picture)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.Name = "versionLabel";
            // 
            // rightsRerservedLabel
            // 
            resources.ApplyResources(this.rightsRerservedLabel, "rightsRerservedLabel");
            this.rightsRerservedLabel.Name = "rightsRerservedLabel";
            // 
            // appNameLabel
            // 
            resources.ApplyResources(this.appNameLabel, "appNameLabel");
            this.appNameLabel.Name = "appNameLabel";
            // 
            // TALMEVIOLinkLabel
            // 
            resources.ApplyResources(this.TALMEVIOLinkLabel, "TALMEVIOLinkLabel");
            this.TALMEVIOLinkLabel.CausesValidation = false;
            this.TALMEVIOLinkLabel.Name = "TALMEVIOLinkLabel";
            this.TALMEVIOLinkLabel.TabStop = true;
            this.TALMEVIOLinkLabel.Click += new System.EventHandler(this.TALMEVIOLinkLabel_Click);
            // 
            // _Picture
            // 
            this._Picture.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._Picture, "_Picture");
            this._Picture.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._Picture.Image = global::T9560Programmer.Properties.Resources.Splash;
            this._Picture.Name = "_Picture";
            this._Picture.TabStop = false;
            // 
            // About
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.TALMEVIOLinkLabel);
            this.Controls.Add(this.appNameLabel);
            this.Controls.Add(this.rightsRerservedLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this._Picture);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._Picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton okButton;
        private System.Windows.Forms.PictureBox _Picture;
        private DevExpress.XtraEditors.LabelControl versionLabel;
        private DevExpress.XtraEditors.LabelControl rightsRerservedLabel;
        private DevExpress.XtraEditors.LabelControl appNameLabel;
        private System.Windows.Forms.LinkLabel TALMEVIOLinkLabel;
    }
}
