/*
 * Provides the main window where pager message configurations are edited on three tabs (POCSAG,
 * guest text and Orion), saved to or loaded from files, read from a device and programmed into
 * one. The constructor builds the settings and language managers, sets up the three configuration
 * controls from row definitions and column headers, then creates the ConfigurationsManager from a
 * working copy or defaults and wraps it in the DeviceManager. Form data flows into the
 * configuration through T9560ConfigurationMapper in SetDataToConfig, and flows back through
 * SetUpFormWithNewConfig. The selected tab is stored as a PagerType. On a confirmed close, the
 * form data is written to the working copy file, which TryLoadWorkingCopy reads at the next start.
 */
namespace T9560Programmer.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    using DevExpress.XtraEditors;

    using T9560Programmer.Bll;
    using T9560Programmer.Controls;
    using T9560Programmer.Controls.Builders;
    using T9560Programmer.Configuration;
    using T9560Programmer.Forms.Resources;
    using T9560Programmer.Language;

    using PagerType = T9560Programmer.Bll.Enums.PagerType;

    using DevExpress.XtraTab;

    using T9560Programmer.Bll.Enums;
    using T9560Programmer.Bll.DeviceConfiguration;

    /// <summary>
    /// Main form for the application
    /// </summary>
    public partial class Main : XtraForm
    {
        #region State fields

        /// <summary>
        /// Holds the configuration that is being edited. It is created in SetStartupData, passed to
        /// the DeviceManager constructor, and passed again through SetConfiguration after a file is
        /// loaded, so both managers work on the same object.
        /// </summary>
        private ConfigurationsManager _configurationsManager;
        /// <summary>
        /// Passed to every OperationForm that is opened. FirmwareType and Version are read from it
        /// after a successful ReadGlobal operation.
        /// </summary>
        private DeviceManager _deviceManager;
        /// <summary>
        /// Built from the language code stored in the settings. Its LanguageChanged event is
        /// subscribed only when more than one language is available.
        /// </summary>
        private LanguageManager _languageManager;
        /// <summary>
        /// Created first, because the stored language, the version in the title and the working
        /// copy file name all come from it.
        /// </summary>
        private SettingsManager _settingsManager;

        /// <summary>
        /// Splash screen
        /// </summary>
        private Splash _splash;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Main"/> class.
        /// </summary>
        public Main()
        {
            // Settings must exist before InitializeLanguages reads Settings.Language, and both
            // managers exist before InitializeComponent runs. The calls after InitializeComponent
            // touch designer controls, so they must come after it.
            InitializeSettings();
            InitializeLanguages();
            this.InitializeComponent();
            this.InitializeLanguageControls();
            this.SetApplicationTitle();
            this.InitializeOrion();
            this.InitializePocsag();
            this.InitializeGuestText();
            // Must run after the three Initialize calls above. A loaded working copy is pushed
            // into the configuration controls through SetData, and those controls are only
            // prepared by their SetUp calls.
            this.SetStartupData();
            // Created here but shown modally in Main_Load. splashTimer_Tick closes and disposes
            // it.
            _splash = new Splash();

            this.SetNotSupportedText();
            // Lets the tab headers stretch to fill the width of the tab strip instead of keeping
            // their natural size.
            this.pagersTab.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.SetPagerTitles();
            this.SetPagersHintAndInfo();

            //to avoid form stretching
            this.MaximizeBox = false;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Sets the main form's title
        /// </summary>
        private void SetApplicationTitle()
        {
            // Appends to the title that ApplyResources already set, so calling this a second time
            // would add the version twice. Only the constructor calls it.
            this.Text += String.Format(
                MainResources.ApplicationTitleTemplate,
                _settingsManager.GetApplicationShortVersion());
        }

        /// <summary>
        /// Initializes the settings.
        /// </summary>
        private void InitializeSettings()
        {
            _settingsManager = new SettingsManager();
        }

        /// <summary>
        /// Initializes the languages.
        /// </summary>
        private void InitializeLanguages()
        {
            // The stored language code picks the starting language. A changed language is written
            // back to the same setting in _languageManager_LanguageChanged.
            _languageManager = new LanguageManager(_settingsManager.Settings.Language);
            
        }

        /// <summary>
        /// Inits the language controls. 
        /// (Only shows the language chooser when the application supports 2 or more languages)
        /// </summary>
        private void InitializeLanguageControls()
        {
            // With a single language the whole panel is hidden and no handler is attached, so
            // _languageManager_LanguageChanged never runs.
            bool isMultiLanguage = _languageManager.IsMultiLanguage();
            this.languagePanel.Visible = isMultiLanguage;
            if (isMultiLanguage)
            {
                this.SetLanguageButtonText();
                _languageManager.FillLanguagesButton(this.languageDDBtn);
                _languageManager.LanguageChanged += new EventHandler<EventArgs>(_languageManager_LanguageChanged);
            }
        }

        /// <summary>
        /// Sets the language selection button text.
        /// </summary>
        private void SetLanguageButtonText()
        {
            this.languageDDBtn.Text = _languageManager.CurrentLanguageName;
        }

        /// <summary>
        /// Handles the LanguageChanged event of the _languageManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _languageManager_LanguageChanged(object sender, EventArgs e)
        {
            // A new resource manager reads the resources for the newly active culture. Texts that
            // are set in code (not-supported text, hints, pager titles) are reset through their
            // own methods, because the designer resources do not contain them.
            var manager = new ComponentResourceManager(typeof(Main));
            ApplyLanguageForAllControlsInGroup(this.MainToolBar, manager);
            this.SetNotSupportedText();

            ApplyLanguageForAllControlsInGroup(this.mainInstructionLabel, manager);
            ApplyLanguageForAllControlsInGroup(this.welcomeLabel, manager);
            this.SetPagersHintAndInfo();
            this.SetPagerTitles();


            // Only the program buttons are reapplied, not whole tabs. The configuration controls
            // are instead rebuilt through Reload with freshly built row definitions and headers,
            // so their labels come from the new language.
            ApplyLanguageForAllControlsInGroup(this.pocsagProgramBtn, manager);
            this.pocsagConfigurationCtrl.Reload(this.GetPocsagRowDefinitions(), this.GetHeaderData(true));

            ApplyLanguageForAllControlsInGroup(this.orionProgramBtn, manager);
            this.orionConfigurationCtrl.Reload(this.GetOrionRowDefinitions(), this.GetHeaderData(false));

            ApplyLanguageForAllControlsInGroup(this.guestTextProgramBtn, manager);
            this.guestTextConfigurationCtrl.Reload(this.GetGuestTextRowDefinitions(), this.GetHeaderData(true));


            this.SetLanguageButtonText();
            // The dialogs are components rather than Controls, so the recursive helper cannot
            // reach them and they are reapplied directly.
            manager.ApplyResources(this.loadConfigDialog, "loadConfigDialog");
            manager.ApplyResources(this.saveConfigDialog, "saveConfigDialog");

            // Stores the chosen language so the next start uses it. The boolean result of
            // TrySaveSettings is not checked.
            _settingsManager.Settings.Language = _languageManager.CurrentLanguageISOCode;
            _settingsManager.TrySaveSettings();
        }

        /// <summary>
        /// Sets the new culture for a whole group of controls.
        /// </summary>
        public static void ApplyLanguageForAllControlsInGroup(
            Control control, ComponentResourceManager manager)
        {
            // Looks up resources by the control's Name, so each Name must match the key the
            // designer used. The method then recurses through every child control at any depth.
            manager.ApplyResources(control, control.Name);
            foreach (Control child in control.Controls)
            {
                ApplyLanguageForAllControlsInGroup(child, manager);
            }
        }

        /// <summary>
        /// Sets the not supported text for the not supported devices.
        /// </summary>
        private void SetNotSupportedText()
        {
            // Both TALMEVIO tabs show the same not-programmable text and have no configuration
            // controls.
            talmeVioGuestLabel.Text = MainResources.NotProgrammableText;
            talmeVioStafflabel.Text = MainResources.NotProgrammableText;
        }

        /// <summary>
        /// Sets the pager titles.
        /// </summary>
        private void SetPagerTitles()
        {
            // Turns PagerType values into localized names. This runs in the constructor and again
            // after each language change.
            var localizer = new BllEnumsLocalizer<PagerType>();
            this.pocsagTitleLabel.Text = localizer.GetLocalizedName(PagerType.POCSAG);
            this.guestTextTitleLabel.Text = localizer.GetLocalizedName(PagerType.GuestText);
            this.orionTitlelabel.Text = localizer.GetLocalizedName(PagerType.Orion);
        }

        /// <summary>
        /// Sets the pagers hint and information messages.
        /// </summary>
        private void SetPagersHintAndInfo()
        {
            this.guestTextHintLabel.Text = MainResources.GuestTextHint;
            this.pocsagHintLabel.Text = MainResources.PocsagHint;
            // The chained assignment gives the POCSAG and guest text tabs the same info text.
            this.pocsagInfoLabel.Text = this.guestTextInfoLabel.Text = MainResources.TextPagerInfo;
            this.orionInfoLabel.Text = MainResources.OrionInfo;
        }


        /// <summary>
        /// Gets the configuration header for a list of configuration controls.
        /// </summary>
        private ConfigurationHeaderData GetHeaderData(bool isMode)
        {
            // A message column header is always present. isMode is true for POCSAG and guest text,
            // so they also get a mode header, while Orion (false) leaves ModeHeader unset.
            var returnValue = new ConfigurationHeaderData
            {
                MessageHeader = MainResources.MessageColumnHeader
            };
            if (isMode)
            {
                returnValue.ModeHeader = MainResources.ModeColumnHeader;
            }
            return returnValue;
        }

        /// <summary>
        /// Inits the orion controls.
        /// </summary>
        private void InitializeOrion()
        {
            var headerData = GetHeaderData(false);
            this.orionConfigurationCtrl.SetUp(this.GetOrionRowDefinitions(), headerData);
        }

        /// <summary>
        /// Gets the orion rows definitions.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, ConfigurationItemControlData> GetOrionRowDefinitions()
        {
            // Builds ten rows with keys 0 to 9. Key 0 uses the default label, and keys 1 to 9
            // format the label template with their own key; for example, key 3 gives the template
            // filled with 3. Each key is added once, so Add never meets a duplicate.
            var returnValue = new Dictionary<int, ConfigurationItemControlData>();

            returnValue.Add(0, new ConfigurationItemControlData()
            {
                Label = T9560Programmer.Controls.Resources.OrionConfigurationResources.DefaultConfigurationItemLabel,
                RequireValidationText = T9560Programmer.Controls.Resources.OrionConfigurationResources.RequiredText
            });

            for (int i = 1; i <= 9; i++)
            {
                returnValue.Add(i, GetOrionRowData(i));
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one numbered Orion row with its formatted label and its required-field text.
        /// </summary>
        private ConfigurationItemControlData GetOrionRowData(int i)
        {
            return new ConfigurationItemControlData()
            {
                Label = String.Format(T9560Programmer.Controls.Resources.OrionConfigurationResources.ConfigurationItemLabelTemplate, i),
                RequireValidationText = T9560Programmer.Controls.Resources.OrionConfigurationResources.RequiredText
            };
        }

        /// <summary>
        /// Inits the pocsag controls.
        /// </summary>
        private void InitializePocsag()
        {
            var headerData = GetHeaderData(true);
            this.pocsagConfigurationCtrl.SetUp(this.GetPocsagRowDefinitions(), headerData);
        }

        /// <summary>
        /// Gets the pocsag rows definitions.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, ConfigurationItemControlData> GetPocsagRowDefinitions()
        {
            // Has the same ten-row layout as the Orion rows, but takes its texts from the POCSAG
            // resources.
            var returnValue = new Dictionary<int, ConfigurationItemControlData>();

            returnValue.Add(0, new ConfigurationItemControlData()
            {
                Label = T9560Programmer.Controls.Resources.PocsagConfigurationResources.DefaultConfigurationItemLabel,
                RequireValidationText = T9560Programmer.Controls.Resources.PocsagConfigurationResources.RequiredText
            });

            for (int i = 1; i <= 9; i++)
            {
                returnValue.Add(i, this.GetPocsagRowData(i));
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one numbered POCSAG row from the POCSAG label template.
        /// </summary>
        private ConfigurationItemControlData GetPocsagRowData(int i)
        {
            return new ConfigurationItemControlData()
            {
                Label = String.Format(T9560Programmer.Controls.Resources.PocsagConfigurationResources.ConfigurationItemLabelTemplate, i),
                RequireValidationText = T9560Programmer.Controls.Resources.PocsagConfigurationResources.RequiredText
            };
        }



        /// <summary>
        /// Inits the guest text controls.
        /// </summary>
        private void InitializeGuestText()
        {
            var headerData = GetHeaderData(true);
            this.guestTextConfigurationCtrl.SetUp(this.GetGuestTextRowDefinitions(), headerData);
        }

        /// <summary>
        /// Gets the guest text rows definitions.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, ConfigurationItemControlData> GetGuestTextRowDefinitions()
        {
            // Has the same ten-row layout again, this time with the guest text resources.
            var returnValue = new Dictionary<int, ConfigurationItemControlData>();

            returnValue.Add(0, new ConfigurationItemControlData()
            {
                Label = T9560Programmer.Controls.Resources.GuestTextConfigurationResources.DefaultConfigurationItemLabel,
                RequireValidationText = T9560Programmer.Controls.Resources.GuestTextConfigurationResources.RequiredText
            });
            for (int i = 1; i <= 9; i++)
            {
                returnValue.Add(i, this.GetGuestTextRowData(i));
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one numbered guest text row from the guest text label template.
        /// </summary>
        private ConfigurationItemControlData GetGuestTextRowData(int i)
        {
            return new ConfigurationItemControlData()
            {
                Label = String.Format(T9560Programmer.Controls.Resources.GuestTextConfigurationResources.ConfigurationItemLabelTemplate, i),
                RequireValidationText = T9560Programmer.Controls.Resources.GuestTextConfigurationResources.RequiredText
            };
        }




        /// <summary>
        /// Handles the Click event of the loadConfigurationBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void loadConfigurationBtn_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog does nothing and shows no message. After OK, a message box
            // reports either success or failure.
            DialogResult result = loadConfigDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                bool result_LoadOk = _configurationsManager.TryLoadConfiguration(loadConfigDialog.FileName);
                if (result_LoadOk)
                {
                    // Only a successful load reaches the device manager and the form. After a
                    // failed load, neither is updated by this method.
                    this._deviceManager.SetConfiguration(_configurationsManager);
                    SetUpFormWithNewConfig();
                }

                string message = result_LoadOk ? InfoResources.ConfigurationLoaded : InfoResources.ConfigurationErrorLoad;
                MessageBoxIcon icon = result_LoadOk ? MessageBoxIcon.Information : MessageBoxIcon.Error;

                MessageBox.Show(
                    message,
                    T9560Programmer.Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    icon,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }

        private void saveConfigurationBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = saveConfigDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Copies all three tabs and the selected tab into the configuration before
                // writing, so the file matches what is currently on screen.
                SetDataToConfig();
                bool result_SaveOk = _configurationsManager.TrySaveConfiguration(saveConfigDialog.FileName);
                string message = result_SaveOk ? InfoResources.ConfigurationSaved : InfoResources.ConfigurationErrorSave;
                MessageBoxIcon icon = result_SaveOk ? MessageBoxIcon.Information : MessageBoxIcon.Error;

                MessageBox.Show(
                    message,
                    T9560Programmer.Properties.Resources.ApplicationName,
                    MessageBoxButtons.OK,
                    icon,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }

        /// <summary>
        /// Sets the data from the main form to the configuration object.
        /// </summary>
        private void SetDataToConfig()
        {
            // Writes the Orion, POCSAG and guest text data and the selected tab into the
            // configuration. Save and close call this before writing a file.
            this.SetOrionSettingsToConfig();
            this.SetPocsagSettingsToConfig();
            this.SetGuestTextSettingsToConfig();
            this.SetTabToConfig();
        }

        /// <summary>
        /// Sets the data from the main form to the configuration object.
        /// </summary>
        /// <param name="pagerType">Type of the pager.</param>
        private void SetDataToConfig(PagerType pagerType)
        {
            // Writes only the settings of the given pager, and does not store the selected tab.
            // The TALMEVIO types match no case, so for them nothing is written.
            switch (pagerType)
            {
                case PagerType.Orion:
                    this.SetOrionSettingsToConfig();
                    break;
                case PagerType.POCSAG:
                    this.SetPocsagSettingsToConfig();
                    break;
                case PagerType.GuestText:
                    this.SetGuestTextSettingsToConfig();
                    break;
            }
        }


        /// <summary>
        /// Sets the selected tab to the main configuration object.
        /// </summary>
        private void SetTabToConfig()
        {
            // Maps the visible tab to a PagerType. The final else branch covers the TALMEVIO guest
            // tab and any other page.
            PagerType modeType;
            if (pagersTab.SelectedTabPage == this.GuestTextTab)
            {
                modeType = PagerType.GuestText;
            }
            else if (pagersTab.SelectedTabPage == this.TALMEVIOStaffTab)
            {
                modeType = PagerType.TALMEVIOStaff;
            }
            else if (pagersTab.SelectedTabPage == this.orionTab)
            {
                modeType = PagerType.Orion;
            }
            else if (pagersTab.SelectedTabPage == this.POCSAGTab)
            {
                modeType = PagerType.POCSAG;
            }
            else
            {
                modeType = PagerType.TALMEVIOGuest;
            }

            _configurationsManager.PagerType = modeType;
        }



        /// <summary>
        /// Sets the orion settings to the main configuration object.
        /// </summary>
        private void SetOrionSettingsToConfig()
        {
            // Each Set*SettingsToConfig method reads the control's data, wraps the matching
            // per-pager configuration object of _configurationsManager in a mapper, and writes the
            // data into that object.
            var fileFormData = this.orionConfigurationCtrl.GetData();
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.OrionConfiguration);
            configMapper.SetOrionSettings(fileFormData);
        }

        /// <summary>
        /// Sets the pocsag settings to the main configuration object.
        /// </summary>
        private void SetPocsagSettingsToConfig()
        {
            var fileFormData = this.pocsagConfigurationCtrl.GetData();
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.PocsagConfiguration);
            configMapper.SetPocsagSettings(fileFormData);
        }
        /// <summary>
        /// Sets the guest text settings to the main configuration object.
        /// </summary>
        private void SetGuestTextSettingsToConfig()
        {
            var fileFormData = this.guestTextConfigurationCtrl.GetData();
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.GuestTextConfiguration);
            configMapper.SetGuestTextSettings(fileFormData);
        }
        /// <summary>
        /// Works in the reverse direction of SetDataToConfig: it fills the three configuration
        /// controls from _configurationsManager, then selects the stored tab.
        /// </summary>
        private void SetUpFormWithNewConfig()
        {
            LoadOrionConfigToForm();
            LoadPocsagSettingToForm();
            LoadGuestTextSettingToForm();
            SetTab();
        }

        /// <summary>
        /// The reverse of SetTabToConfig: TALMEVIOGuest and any unmatched type select the TALMEVIO
        /// guest tab, so saving and loading return the user to the same tab.
        /// </summary>
        private void SetTab()
        {
            XtraTabPage selectedTab = TALMEVIOGuestTab;
            switch (_configurationsManager.PagerType)
            {
                case PagerType.GuestText:
                    selectedTab = GuestTextTab;
                    break;
                case PagerType.TALMEVIOStaff:
                    selectedTab =  TALMEVIOStaffTab;
                    break;
                case PagerType.Orion:
                    selectedTab = orionTab;
                    break;
                case PagerType.POCSAG:
                    selectedTab = POCSAGTab;
                    break;
                default:
                    break;
            }
            pagersTab.SelectedTabPage = selectedTab;
        }

        private void LoadOrionConfigToForm()
        {
            // Each Load* method reads the per-pager configuration through a mapper and pushes the
            // result into the matching control through SetData.
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.OrionConfiguration);
            var formData = configMapper.GetOrionSettings();
            this.orionConfigurationCtrl.SetData(formData);
        }

        private void LoadPocsagSettingToForm()
        {
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.PocsagConfiguration);
            var formData = configMapper.GetPocsagSettings();
            this.pocsagConfigurationCtrl.SetData(formData);
        }

        private void LoadGuestTextSettingToForm()
        {
            var configMapper = new T9560ConfigurationMapper(_configurationsManager.GuestTextConfiguration);
            var formData = configMapper.GetGuestTextSettings();
            this.guestTextConfigurationCtrl.SetData(formData);
        }

        private void SetStartupData()
        {
            // Must be assigned before TryLoadWorkingCopy, which loads into this object and then
            // fills the form from it.
            this._configurationsManager = new ConfigurationsManager();
            bool workingCopyWasLoaded = this.TryLoadWorkingCopy();
            //if there is no working copy load the default settings
            if (!workingCopyWasLoaded)
            {
                this._configurationsManager.SetDefaultRequiredValues();
            }
            // Created last, so it receives the configuration after the working copy or the default
            // values have been applied.
            this._deviceManager = new DeviceManager(_configurationsManager);
        }

        /// <summary>
        /// tries to the load working copy.
        /// </summary>
        /// <returns></returns>
        private bool TryLoadWorkingCopy()
        {
            // Tries to load only when the settings report a working copy. A failed load returns
            // false, and the caller then falls back to the default values.
            if (_settingsManager.IsWorkingCopy())
            {
                bool loadedOk = _configurationsManager.TryLoadConfiguration(_settingsManager.GetWorkingCopyFileName());
                if (loadedOk)
                {
                    this.SetUpFormWithNewConfig();
                    return true;
                }
            }
            return false;
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one started by closeButton. The default button is
            // No.
            var result = MessageBox.Show(
                    InfoResources.CloseQuery,
                    T9560Programmer.Properties.Resources.ApplicationName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2,
                    0);
            // The assignment inside the condition sets e.Cancel to true when the user answers No.
            // On Yes, the whole form is written to the working copy file, and closing continues
            // whether or not that save succeeds.
            if (!(e.Cancel = (result == DialogResult.No)))
            {
                SetDataToConfig();
                _configurationsManager.TrySaveConfiguration(_settingsManager.GetWorkingCopyFileName());
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Goes through Main_FormClosing, so the user still has to confirm.
            this.Close();
        }

        /// <summary>
        /// Opens the operation dialog modally with the shared device manager and the current UI
        /// culture, returns its result to the caller and disposes it once it closes.
        /// </summary>
        private DialogResult ShowOperationForm(DeviceManager.OperationType operationType)
        {
            using (var operationForm = new OperationForm(operationType, _deviceManager, CultureInfo.CurrentUICulture))
            {
                // Passing this as the owner keeps the operation dialog modal over the main form.
                return operationForm.ShowDialog(this);
            }
        }

        private void readDeviceBtn_Click(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        private void ReadFromDevice()
        {
            // Only DialogResult.Yes counts as a completed read. In that case the form is refilled
            // from _configurationsManager, the same object the device manager was given.
            var result = ShowOperationForm(DeviceManager.OperationType.Read);
            if (result == DialogResult.Yes)
            {
                this.Refresh();
                //we need to force the windows kernel to draw the, incomplete by now, form
                SetUpFormWithNewConfig();
            }
        }
        
        private void deviceInfoBtn_Click(object sender, EventArgs e)
        {
            ReadDeviceInfo();
        }


        private void ReadDeviceInfo()
        {
            var result = ShowOperationForm(DeviceManager.OperationType.ReadGlobal);
            if (result == DialogResult.Yes)
            {
                // Shows both values as plain, unlocalized text, and only after ReadGlobal returned
                // Yes.
                MessageBox.Show("Type: " + this._deviceManager.FirmwareType + Environment.NewLine + "Version: " + this._deviceManager.Version);
            }
        }


        /// <summary>
        /// Writes only the data of the pager being programmed into the configuration, then opens
        /// the operation dialog. The dialog result is not used.
        /// </summary>
        private void StartProgramming(PagerType pagerType, DeviceManager.OperationType operationType)
        {
            this.SetDataToConfig(pagerType);
            this.ShowOperationForm(operationType);
        }

        private void orionProgramBtn_Click(object sender, EventArgs e)
        {
            StartProgramming(PagerType.Orion, DeviceManager.OperationType.ProgramOrion);
        }

        private void pocsagProgramBtn_Click(object sender, EventArgs e)
        {
            StartProgramming(PagerType.POCSAG, DeviceManager.OperationType.ProgramPocsag);
        }

        private void guestTextProgramBtn_Click(object sender, EventArgs e)
        {
            StartProgramming(PagerType.GuestText, DeviceManager.OperationType.ProgramGuestText);
        }

        /// <summary>
        /// Handles the Load event of the Main control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Main_Load(object sender, EventArgs e)
        {
            // The timer must start before ShowDialog, because ShowDialog blocks until the splash
            // closes. The modal dialog keeps pumping messages, so the tick arrives after the
            // designer's 5000 ms interval and closes the splash.
            this.splashTimer.Start();
            this._splash.ShowDialog(this);
        }

        /// <summary>
        /// Handles the Tick event of the splashTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void splashTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes this run only once. The field is set to null after
            // disposal so the disposed splash is no longer referenced.
            this.splashTimer.Stop();
            this._splash.Close();
            this._splash.Dispose();
            this._splash = null;
        }
        #endregion

        private void aboutButton_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        private void ShowAboutForm()
        {
            // The About form receives the settings manager and is disposed once its modal dialog
            // closes.
            using (var aboutForm = new About(_settingsManager))
            {
                aboutForm.ShowDialog(this);
            }
        }

    }
}
