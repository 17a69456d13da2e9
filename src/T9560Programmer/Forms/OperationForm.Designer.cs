namespace T9560Programmer.Forms
{
    using T9560Programmer.Forms.Resources;

    partial class OperationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationForm));
            this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.deviceOperationWorker = new System.ComponentModel.BackgroundWorker();
            this.closeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.retryBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.progressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.progressBar.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.progressBar.Properties.Appearance.Options.UseFont = true;
            this.progressBar.Properties.Appearance.Options.UseForeColor = true;
            this.progressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.UseWaitCursor = true;
            // 
            // progressPanel
            // 
            resources.ApplyResources(this.progressPanel, "progressPanel");
            this.progressPanel.Controls.Add(this.progressBar);
            this.progressPanel.Name = "progressPanel";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Image = ButtonsResources.Close;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // deviceOperationWorker
            // 
            this.deviceOperationWorker.WorkerSupportsCancellation = true;
            this.deviceOperationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.deviceOperationWorker_RunWorkerCompleted);
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.No;
            this.closeBtn.Image = ButtonsResources.Close;
            this.closeBtn.Name = "closeBtn";
            // 
            // retryBtn
            // 
            resources.ApplyResources(this.retryBtn, "retryBtn");
            this.retryBtn.Image = ButtonsResources.Retry;
            this.retryBtn.Name = "retryBtn";
            this.retryBtn.Click += new System.EventHandler(this.retryBtn_Click);
            // 
            // OperationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.retryBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.progressPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.progressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
        private System.Windows.Forms.Panel progressPanel;
        private DevExpress.XtraEditors.SimpleButton cancelBtn;
        private System.ComponentModel.BackgroundWorker deviceOperationWorker;
        private DevExpress.XtraEditors.SimpleButton closeBtn;
        private DevExpress.XtraEditors.SimpleButton retryBtn;
    }
}
