namespace T9560Programmer.Forms
{
    using T9560Programmer.Forms.Resources;

    public partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainToolBar = new DevExpress.XtraEditors.PanelControl();
            this.languagePanel = new DevExpress.XtraEditors.PanelControl();
            this.currentLanguageLabel = new System.Windows.Forms.Label();
            this.languageDDBtn = new DevExpress.XtraEditors.DropDownButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.readDeviceLabel = new System.Windows.Forms.Label();
            this.readDeviceBtn = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.saveConfigurationBtn = new DevExpress.XtraEditors.SimpleButton();
            this.loadConfigurationBtn = new DevExpress.XtraEditors.SimpleButton();
            this.aboutButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.loadConfigDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveConfigDialog = new System.Windows.Forms.SaveFileDialog();
            this.pagersTab = new DevExpress.XtraTab.XtraTabControl();
            this.POCSAGTab = new DevExpress.XtraTab.XtraTabPage();
            this.pocsagHintLabel = new System.Windows.Forms.Label();
            this.messagesPanel = new System.Windows.Forms.Panel();
            this.pocsagInfoLabel = new System.Windows.Forms.Label();
            this.pocsagTitleLabel = new System.Windows.Forms.Label();
            this.pocsagConfigurationCtrl = new T9560Programmer.Controls.PocsagConfigurationControl();
            this.pocsagProgramBtn = new DevExpress.XtraEditors.SimpleButton();
            this.GuestTextTab = new DevExpress.XtraTab.XtraTabPage();
            this.guestTextHintLabel = new System.Windows.Forms.Label();
            this.guestTextProgramBtn = new DevExpress.XtraEditors.SimpleButton();
            this.guestTextpanel = new System.Windows.Forms.Panel();
            this.guestTextInfoLabel = new System.Windows.Forms.Label();
            this.guestTextTitleLabel = new System.Windows.Forms.Label();
            this.guestTextConfigurationCtrl = new T9560Programmer.Controls.GuestTextConfigurationControl();
            this.orionTab = new DevExpress.XtraTab.XtraTabPage();
            this.orionPanel = new System.Windows.Forms.Panel();
            this.orionInfoLabel = new System.Windows.Forms.Label();
            this.orionTitlelabel = new System.Windows.Forms.Label();
            this.orionConfigurationCtrl = new T9560Programmer.Controls.OrionConfigurationControl();
            this.orionProgramBtn = new DevExpress.XtraEditors.SimpleButton();
            this.TALMEVIOGuestTab = new DevExpress.XtraTab.XtraTabPage();
            this.talmeVioGuestLabel = new System.Windows.Forms.Label();
            this.TALMEVIOStaffTab = new DevExpress.XtraTab.XtraTabPage();
            this.talmeVioStafflabel = new System.Windows.Forms.Label();
            this.splashTimer = new System.Windows.Forms.Timer(this.components);
            this.mainInstructionLabel = new System.Windows.Forms.Label();
            this.welcomeLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.deviceInfoBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolBar)).BeginInit();
            this.MainToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languagePanel)).BeginInit();
            this.languagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagersTab)).BeginInit();
            this.pagersTab.SuspendLayout();
            this.POCSAGTab.SuspendLayout();
            this.messagesPanel.SuspendLayout();
            this.GuestTextTab.SuspendLayout();
            this.guestTextpanel.SuspendLayout();
            this.orionTab.SuspendLayout();
            this.orionPanel.SuspendLayout();
            this.TALMEVIOGuestTab.SuspendLayout();
            this.TALMEVIOStaffTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainToolBar
            // 
            resources.ApplyResources(this.MainToolBar, "MainToolBar");
            this.MainToolBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainToolBar.Controls.Add(this.deviceInfoBtn);
            this.MainToolBar.Controls.Add(this.languagePanel);
            this.MainToolBar.Controls.Add(this.panelControl2);
            this.MainToolBar.Controls.Add(this.panelControl1);
            this.MainToolBar.Controls.Add(this.aboutButton);
            this.MainToolBar.Controls.Add(this.closeButton);
            this.MainToolBar.Name = "MainToolBar";
            // 
            // languagePanel
            // 
            resources.ApplyResources(this.languagePanel, "languagePanel");
            this.languagePanel.Controls.Add(this.currentLanguageLabel);
            this.languagePanel.Controls.Add(this.languageDDBtn);
            this.languagePanel.Name = "languagePanel";
            // 
            // currentLanguageLabel
            // 
            resources.ApplyResources(this.currentLanguageLabel, "currentLanguageLabel");
            this.currentLanguageLabel.Name = "currentLanguageLabel";
            // 
            // languageDDBtn
            // 
            resources.ApplyResources(this.languageDDBtn, "languageDDBtn");
            this.languageDDBtn.Name = "languageDDBtn";
            this.languageDDBtn.ShowArrowButton = false;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.readDeviceLabel);
            this.panelControl2.Controls.Add(this.readDeviceBtn);
            this.panelControl2.Name = "panelControl2";
            // 
            // readDeviceLabel
            // 
            resources.ApplyResources(this.readDeviceLabel, "readDeviceLabel");
            this.readDeviceLabel.Name = "readDeviceLabel";
            // 
            // readDeviceBtn
            // 
            this.readDeviceBtn.Image = ButtonsResources.Read;
            resources.ApplyResources(this.readDeviceBtn, "readDeviceBtn");
            this.readDeviceBtn.Name = "readDeviceBtn";
            this.readDeviceBtn.Click += new System.EventHandler(this.readDeviceBtn_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.saveConfigurationBtn);
            this.panelControl1.Controls.Add(this.loadConfigurationBtn);
            this.panelControl1.Name = "panelControl1";
            // 
            // saveConfigurationBtn
            // 
            this.saveConfigurationBtn.Image = ButtonsResources.Save;
            resources.ApplyResources(this.saveConfigurationBtn, "saveConfigurationBtn");
            this.saveConfigurationBtn.Name = "saveConfigurationBtn";
            this.saveConfigurationBtn.Click += new System.EventHandler(this.saveConfigurationBtn_Click);
            // 
            // loadConfigurationBtn
            // 
            this.loadConfigurationBtn.Image = ButtonsResources.Open;
            resources.ApplyResources(this.loadConfigurationBtn, "loadConfigurationBtn");
            this.loadConfigurationBtn.Name = "loadConfigurationBtn";
            this.loadConfigurationBtn.Click += new System.EventHandler(this.loadConfigurationBtn_Click);
            // 
            // aboutButton
            // 
            resources.ApplyResources(this.aboutButton, "aboutButton");
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Image = ButtonsResources.Close;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // loadConfigDialog
            // 
            this.loadConfigDialog.DefaultExt = "T9560Conf";
            resources.ApplyResources(this.loadConfigDialog, "loadConfigDialog");
            // 
            // saveConfigDialog
            // 
            this.saveConfigDialog.DefaultExt = "T9560Conf";
            resources.ApplyResources(this.saveConfigDialog, "saveConfigDialog");
            // 
            // pagersTab
            // 
            resources.ApplyResources(this.pagersTab, "pagersTab");
            this.pagersTab.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pagersTab.Name = "pagersTab";
            this.pagersTab.SelectedTabPage = this.POCSAGTab;
            this.pagersTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.POCSAGTab,
            this.GuestTextTab,
            this.orionTab,
            this.TALMEVIOGuestTab,
            this.TALMEVIOStaffTab});
            // 
            // POCSAGTab
            // 
            this.POCSAGTab.Controls.Add(this.pocsagHintLabel);
            this.POCSAGTab.Controls.Add(this.messagesPanel);
            this.POCSAGTab.Controls.Add(this.pocsagProgramBtn);
            this.POCSAGTab.Image = ((System.Drawing.Image)(resources.GetObject("POCSAGTab.Image")));
            this.POCSAGTab.Name = "POCSAGTab";
            resources.ApplyResources(this.POCSAGTab, "POCSAGTab");
            // 
            // pocsagHintLabel
            // 
            resources.ApplyResources(this.pocsagHintLabel, "pocsagHintLabel");
            this.pocsagHintLabel.Name = "pocsagHintLabel";
            // 
            // messagesPanel
            // 
            resources.ApplyResources(this.messagesPanel, "messagesPanel");
            this.messagesPanel.Controls.Add(this.pocsagInfoLabel);
            this.messagesPanel.Controls.Add(this.pocsagTitleLabel);
            this.messagesPanel.Controls.Add(this.pocsagConfigurationCtrl);
            this.messagesPanel.Name = "messagesPanel";
            // 
            // pocsagInfoLabel
            // 
            resources.ApplyResources(this.pocsagInfoLabel, "pocsagInfoLabel");
            this.pocsagInfoLabel.Name = "pocsagInfoLabel";
            // 
            // pocsagTitleLabel
            // 
            resources.ApplyResources(this.pocsagTitleLabel, "pocsagTitleLabel");
            this.pocsagTitleLabel.Name = "pocsagTitleLabel";
            // 
            // pocsagConfigurationCtrl
            // 
            resources.ApplyResources(this.pocsagConfigurationCtrl, "pocsagConfigurationCtrl");
            this.pocsagConfigurationCtrl.Name = "pocsagConfigurationCtrl";
            // 
            // pocsagProgramBtn
            // 
            resources.ApplyResources(this.pocsagProgramBtn, "pocsagProgramBtn");
            this.pocsagProgramBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 30F);
            this.pocsagProgramBtn.Appearance.Options.UseFont = true;
            this.pocsagProgramBtn.Image = ButtonsResources.Program;
            this.pocsagProgramBtn.Name = "pocsagProgramBtn";
            this.pocsagProgramBtn.Click += new System.EventHandler(this.pocsagProgramBtn_Click);
            // 
            // GuestTextTab
            // 
            this.GuestTextTab.Controls.Add(this.guestTextHintLabel);
            this.GuestTextTab.Controls.Add(this.guestTextProgramBtn);
            this.GuestTextTab.Controls.Add(this.guestTextpanel);
            this.GuestTextTab.Image = ((System.Drawing.Image)(resources.GetObject("GuestTextTab.Image")));
            this.GuestTextTab.Name = "GuestTextTab";
            resources.ApplyResources(this.GuestTextTab, "GuestTextTab");
            // 
            // guestTextHintLabel
            // 
            resources.ApplyResources(this.guestTextHintLabel, "guestTextHintLabel");
            this.guestTextHintLabel.Name = "guestTextHintLabel";
            // 
            // guestTextProgramBtn
            // 
            resources.ApplyResources(this.guestTextProgramBtn, "guestTextProgramBtn");
            this.guestTextProgramBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 30F);
            this.guestTextProgramBtn.Appearance.Options.UseFont = true;
            this.guestTextProgramBtn.Image = ButtonsResources.Program;
            this.guestTextProgramBtn.Name = "guestTextProgramBtn";
            this.guestTextProgramBtn.Click += new System.EventHandler(this.guestTextProgramBtn_Click);
            // 
            // guestTextpanel
            // 
            resources.ApplyResources(this.guestTextpanel, "guestTextpanel");
            this.guestTextpanel.Controls.Add(this.guestTextInfoLabel);
            this.guestTextpanel.Controls.Add(this.guestTextTitleLabel);
            this.guestTextpanel.Controls.Add(this.guestTextConfigurationCtrl);
            this.guestTextpanel.Name = "guestTextpanel";
            // 
            // guestTextInfoLabel
            // 
            resources.ApplyResources(this.guestTextInfoLabel, "guestTextInfoLabel");
            this.guestTextInfoLabel.Name = "guestTextInfoLabel";
            // 
            // guestTextTitleLabel
            // 
            resources.ApplyResources(this.guestTextTitleLabel, "guestTextTitleLabel");
            this.guestTextTitleLabel.Name = "guestTextTitleLabel";
            // 
            // guestTextConfigurationCtrl
            // 
            resources.ApplyResources(this.guestTextConfigurationCtrl, "guestTextConfigurationCtrl");
            this.guestTextConfigurationCtrl.Name = "guestTextConfigurationCtrl";
            // 
            // orionTab
            // 
            this.orionTab.Controls.Add(this.orionPanel);
            this.orionTab.Controls.Add(this.orionProgramBtn);
            this.orionTab.Image = ((System.Drawing.Image)(resources.GetObject("orionTab.Image")));
            this.orionTab.Name = "orionTab";
            resources.ApplyResources(this.orionTab, "orionTab");
            // 
            // orionPanel
            // 
            resources.ApplyResources(this.orionPanel, "orionPanel");
            this.orionPanel.Controls.Add(this.orionInfoLabel);
            this.orionPanel.Controls.Add(this.orionTitlelabel);
            this.orionPanel.Controls.Add(this.orionConfigurationCtrl);
            this.orionPanel.Name = "orionPanel";
            // 
            // orionInfoLabel
            // 
            resources.ApplyResources(this.orionInfoLabel, "orionInfoLabel");
            this.orionInfoLabel.Name = "orionInfoLabel";
            // 
            // orionTitlelabel
            // 
            resources.ApplyResources(this.orionTitlelabel, "orionTitlelabel");
            this.orionTitlelabel.Name = "orionTitlelabel";
            // 
            // orionConfigurationCtrl
            // 
            resources.ApplyResources(this.orionConfigurationCtrl, "orionConfigurationCtrl");
            this.orionConfigurationCtrl.Name = "orionConfigurationCtrl";
            // 
            // orionProgramBtn
            // 
            resources.ApplyResources(this.orionProgramBtn, "orionProgramBtn");
            this.orionProgramBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 30F);
            this.orionProgramBtn.Appearance.Options.UseFont = true;
            this.orionProgramBtn.Image = ButtonsResources.Program;
            this.orionProgramBtn.Name = "orionProgramBtn";
            this.orionProgramBtn.Click += new System.EventHandler(this.orionProgramBtn_Click);
            // 
            // TALMEVIOGuestTab
            // 
            this.TALMEVIOGuestTab.Controls.Add(this.talmeVioGuestLabel);
            this.TALMEVIOGuestTab.Image = ((System.Drawing.Image)(resources.GetObject("TALMEVIOGuestTab.Image")));
            this.TALMEVIOGuestTab.Name = "TALMEVIOGuestTab";
            resources.ApplyResources(this.TALMEVIOGuestTab, "TALMEVIOGuestTab");
            // 
            // talmeVioGuestLabel
            // 
            resources.ApplyResources(this.talmeVioGuestLabel, "talmeVioGuestLabel");
            this.talmeVioGuestLabel.Name = "talmeVioGuestLabel";
            // 
            // TALMEVIOStaffTab
            // 
            this.TALMEVIOStaffTab.Controls.Add(this.talmeVioStafflabel);
            this.TALMEVIOStaffTab.Image = ((System.Drawing.Image)(resources.GetObject("TALMEVIOStaffTab.Image")));
            this.TALMEVIOStaffTab.Name = "TALMEVIOStaffTab";
            resources.ApplyResources(this.TALMEVIOStaffTab, "TALMEVIOStaffTab");
            // 
            // talmeVioStafflabel
            // 
            resources.ApplyResources(this.talmeVioStafflabel, "talmeVioStafflabel");
            this.talmeVioStafflabel.Name = "talmeVioStafflabel";
            // 
            // splashTimer
            // 
            this.splashTimer.Interval = 5000;
            this.splashTimer.Tick += new System.EventHandler(this.splashTimer_Tick);
            // 
            // mainInstructionLabel
            // 
            resources.ApplyResources(this.mainInstructionLabel, "mainInstructionLabel");
            this.mainInstructionLabel.Name = "mainInstructionLabel";
            // 
            // welcomeLabel
            // 
            resources.ApplyResources(this.welcomeLabel, "welcomeLabel");
            this.welcomeLabel.Name = "welcomeLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = T9560Programmer.Properties.Resources.Logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // deviceInfoBtn
            // 
            resources.ApplyResources(this.deviceInfoBtn, "deviceInfoBtn");
            this.deviceInfoBtn.Name = "deviceInfoBtn";
            this.deviceInfoBtn.Click += new System.EventHandler(this.deviceInfoBtn_Click);
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.welcomeLabel);
            this.Controls.Add(this.mainInstructionLabel);
            this.Controls.Add(this.pagersTab);
            this.Controls.Add(this.MainToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.MainToolBar)).EndInit();
            this.MainToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.languagePanel)).EndInit();
            this.languagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagersTab)).EndInit();
            this.pagersTab.ResumeLayout(false);
            this.POCSAGTab.ResumeLayout(false);
            this.messagesPanel.ResumeLayout(false);
            this.messagesPanel.PerformLayout();
            this.GuestTextTab.ResumeLayout(false);
            this.guestTextpanel.ResumeLayout(false);
            this.guestTextpanel.PerformLayout();
            this.orionTab.ResumeLayout(false);
            this.orionPanel.ResumeLayout(false);
            this.orionPanel.PerformLayout();
            this.TALMEVIOGuestTab.ResumeLayout(false);
            this.TALMEVIOStaffTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl MainToolBar;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton saveConfigurationBtn;
        private DevExpress.XtraEditors.SimpleButton loadConfigurationBtn;
        private DevExpress.XtraEditors.SimpleButton aboutButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton readDeviceBtn;
        private System.Windows.Forms.OpenFileDialog loadConfigDialog;
        private System.Windows.Forms.SaveFileDialog saveConfigDialog;
        private DevExpress.XtraTab.XtraTabControl pagersTab;
        private DevExpress.XtraTab.XtraTabPage orionTab;
        private T9560Programmer.Controls.OrionConfigurationControl orionConfigurationCtrl;
        private DevExpress.XtraTab.XtraTabPage TALMEVIOGuestTab;
        private DevExpress.XtraTab.XtraTabPage TALMEVIOStaffTab;
        private DevExpress.XtraTab.XtraTabPage POCSAGTab;
        private DevExpress.XtraTab.XtraTabPage GuestTextTab;
        private T9560Programmer.Controls.PocsagConfigurationControl pocsagConfigurationCtrl;
        private DevExpress.XtraEditors.SimpleButton pocsagProgramBtn;
        private DevExpress.XtraEditors.SimpleButton orionProgramBtn;
        private System.Windows.Forms.Panel messagesPanel;
        private System.Windows.Forms.Panel orionPanel;
        private System.Windows.Forms.Label talmeVioGuestLabel;
        private System.Windows.Forms.Label talmeVioStafflabel;
        private System.Windows.Forms.Panel guestTextpanel;
        private DevExpress.XtraEditors.SimpleButton guestTextProgramBtn;
        private T9560Programmer.Controls.GuestTextConfigurationControl guestTextConfigurationCtrl;
        private System.Windows.Forms.Timer splashTimer;
        private System.Windows.Forms.Label mainInstructionLabel;
        private System.Windows.Forms.Label welcomeLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.PanelControl languagePanel;
        private DevExpress.XtraEditors.DropDownButton languageDDBtn;
        private System.Windows.Forms.Label currentLanguageLabel;
        private System.Windows.Forms.Label pocsagTitleLabel;
        private System.Windows.Forms.Label guestTextTitleLabel;
        private System.Windows.Forms.Label orionTitlelabel;
        private System.Windows.Forms.Label pocsagHintLabel;
        private System.Windows.Forms.Label guestTextHintLabel;
        private System.Windows.Forms.Label pocsagInfoLabel;
        private System.Windows.Forms.Label guestTextInfoLabel;
        private System.Windows.Forms.Label orionInfoLabel;
        private System.Windows.Forms.Label readDeviceLabel;
        private DevExpress.XtraEditors.SimpleButton deviceInfoBtn;
    }
}
