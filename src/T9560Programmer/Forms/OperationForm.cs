/*
 * Runs one device read or programming operation on a BackgroundWorker behind a modal progress
 * dialog, then turns the outcome into a DialogResult or an on-screen result state. When the form
 * is first shown, readDevice or programDevice is attached to the worker, which is started with the
 * constructor's culture as its argument. The worker connects to the device, posts messages to the
 * UI thread through Invoke and leaves a bool in e.Result. The completion handler closes the dialog
 * or switches the buttons to a success or failure layout. Retry resets that layout and reruns the
 * same worker.
 */
using System;
using System.Windows.Forms;
using Zenmetix.Libs.ObtaLia;
using System.ComponentModel;
using T9560Programmer.Bll;
using System.Globalization;
using System.Threading;
using System.Drawing;
using T9560Programmer.Forms.Resources;

namespace T9560Programmer.Forms
{
    public partial class OperationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Signatures for the cached delegates passed to Control.Invoke, so that calls made from
        /// the worker thread run on the UI thread.
        /// </summary>
        private delegate void SetMessageDelegate(string message);
        private delegate void EnableCancelButtonDelegate(bool isEnabled);

        #region GUI helpers

        private void EnableProgressAnimation(bool isEnabled)
        {
            progressBar.Properties.Stopped = !isEnabled;
        }

        /// <summary>
        /// Three layouts are used: (false, true) while running shows only Cancel, (true, false)
        /// after programming success shows only Close, and (false, false) after failure shows Retry
        /// and Close.
        /// </summary>
        private void SetButtons(bool closeOnly, bool isCancel)
        {
            retryBtn.Visible = !(closeOnly || isCancel);
            closeBtn.Visible = !isCancel || closeOnly;
            cancelBtn.Visible = !closeOnly && isCancel;
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has applied the change.
        /// </summary>
        private void EnableCancelButtonFromWorker(bool isEnabled)
        {
            this.Invoke(_enableCancelButton, new object[] { isEnabled });
        }

        private void EnableCancelButton(bool isEnabled)
        {
            cancelBtn.Enabled = isEnabled;
        }

        #endregion

        private readonly DeviceManager.OperationType _operationType;
        /// <summary>
        /// Created once in the constructor so every cross-thread call reuses the same delegate
        /// instance.
        /// </summary>
        private readonly SetMessageDelegate _setMessage;
        private readonly EnableCancelButtonDelegate _enableCancelButton;
        private readonly DeviceManager _deviceManager;
        private readonly CultureInfo _cultureInfo;

        #region Operation helper methods

        /// <summary>
        /// Worker-thread handler for both read types. It stores a bool in e.Result, and the
        /// completion handler casts it back.
        /// </summary>
        private void readDevice(object sender, DoWorkEventArgs e) // background worker
        {
            // ReadGlobal reads only the global configuration. Read reads all configurations.
            var readGlobalConfig = IsOnlyGlobalRead();
            SetWorkerThreadCulture(e);

            if (PrepareForOperation(sender, e))
            {
                SetMessageFromWorker(OperationFormResources.ReadingInProgressMessage);

                if (readGlobalConfig)
                {
                    e.Result = _deviceManager.TryReadGlobalConfiguration();
                }
                else
                {
                    e.Result = _deviceManager.TryReadConfigurations();
                }
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Worker-thread handler for the programming types. Read types never reach this switch,
        /// because StartWorkerOperation sends them to readDevice.
        /// </summary>
        private void programDevice(object sender, DoWorkEventArgs e) // background worker
        {
            SetWorkerThreadCulture(e);

            if (PrepareForOperation(sender, e))
            {
                SetMessageFromWorker(OperationFormResources.ProgrammingInProgressMessage);

                switch (_operationType)
                {
                    case DeviceManager.OperationType.ProgramBase:
                        e.Result = _deviceManager.TryProgramBase();
                        break;
                    case DeviceManager.OperationType.ProgramOrion:
                        e.Result = _deviceManager.TryProgramOrion();
                        break;
                    case DeviceManager.OperationType.ProgramPocsag:
                        e.Result = _deviceManager.TryProgramPocsag();
                        break;
                    case DeviceManager.OperationType.ProgramGuestText:
                        e.Result = _deviceManager.TryProgramGuestText();
                        break;
                }
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// The culture arrives as the RunWorkerAsync argument so that OperationFormResources
        /// strings fetched on this thread use the culture passed to the constructor.
        /// </summary>
        private void SetWorkerThreadCulture(DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = (CultureInfo)e.Argument;
        }

        /// <summary>
        /// Returns true only when the device is active or has been found, and no cancel is pending
        /// at the point where Cancel is disabled. Any exception is logged and reported as false, so
        /// the failure layout with Retry is shown.
        /// </summary>
        private bool PrepareForOperation(object sender, DoWorkEventArgs e)
        {
            SetMessageFromWorker(OperationFormResources.ConnectingToDeviceMessage);

            try
            {
                var deviceActive = _deviceManager.IsDeviceActive();

                if (!deviceActive)
                {
                    // Polls until the device is found, checking for a cancel request on each
                    // failed attempt.
                    while (!_deviceManager.TryFindDevice())
                    {
                        if (CheckAndSetCancel(e, sender))
                        {
                            return false;
                        }
                    }
                }

                // From here on the operation can no longer be cancelled, so the check below is the
                // last point where a pending cancel is honoured.
                EnableCancelButtonFromWorker(false);

                if (CheckAndSetCancel(e, sender))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ZenmetixLogger.ErrorException("Prepare device error", ex);
                return false;
            }    
        }
       
        /// <summary>
        /// Runs on the UI thread. When Cancelled is true, the Result property throws, so that case
        /// must return before the cast.
        /// </summary>
        private void deviceOperationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Setting DialogResult on the modal form closes it and reports the cancel to the
                // caller.
                this.DialogResult = DialogResult.Abort;
                return;
            }

            var operationSucceeded = (bool)e.Result;
            EnableProgressAnimation(false);

            if (operationSucceeded)
            {
                if (IsAnyReadOperation())
                {
                    // A successful read closes the dialog at once. Programming success stays open
                    // to show its message.
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    SetGUIForProgrammingSuccess();
                }
            }
            else
            {
                SetGUIForOperationFailed();
            }
        }

        /// <summary>
        /// Setting e.Cancel is what makes RunWorkerCompleted report Cancelled.
        /// </summary>
        private bool CheckAndSetCancel(DoWorkEventArgs e, object sender)
        {
            e.Cancel = ((BackgroundWorker)sender).CancellationPending;
            return e.Cancel;
        }

        private void SetGUIForProgrammingSuccess()
        {
            SetMessage(OperationFormResources.ProgrammingSuccessMessage);
            SetButtons(true, false);
            SetProgressBarTextColor(Color.Green);
        }

        private void SetProgressBarTextColor(Color color)
        {
            progressBar.ForeColor = color;
        }

        private void SetGUIForOperationFailed()
        {
            SetMessage(IsAnyReadOperation() ? OperationFormResources.ReadingErrorMessage : OperationFormResources.ProgrammingErrorMessage);
            SetProgressBarTextColor(Color.Red);
            SetButtons(false, false);
        }

        /// <summary>
        /// Restores the running layout before a retry. It re-enables Cancel, because the previous
        /// run disabled it from the worker.
        /// </summary>
        private void ResetForm()
        {
            SetButtons(false, true);
            SetProgressBarTextColor(Color.Black);
            EnableCancelButton(true);
            EnableProgressAnimation(true);
        }

        #endregion

        #region Form facilitators

        public OperationForm(DeviceManager.OperationType operationType, DeviceManager deviceManager, CultureInfo cultureInfo)
        {
            InitializeComponent();
            _deviceManager = deviceManager;

            _setMessage = SetMessage;
            _enableCancelButton = EnableCancelButton;
            _operationType = operationType;
            _cultureInfo = cultureInfo;

            SetTitle();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            StartWorkerOperation();
        }

        /// <summary>
        /// The handler is chosen from the operation type when the form is first shown. Retry reruns
        /// the same handler without attaching it again.
        /// </summary>
        private void StartWorkerOperation()
        {
            if (IsAnyReadOperation())
            {
                deviceOperationWorker.DoWork += readDevice;
            }
            else
            {
                deviceOperationWorker.DoWork += programDevice;
            }

            RunWorker();
        }

        private void RunWorker()
        {
            // The culture becomes e.Argument, which SetWorkerThreadCulture reads on the worker
            // thread.
            deviceOperationWorker.RunWorkerAsync(_cultureInfo);
        }


        private bool IsReadOperation()
        {
            return _operationType == DeviceManager.OperationType.Read;
        }

        private bool IsOnlyGlobalRead()
        {
            return _operationType == DeviceManager.OperationType.ReadGlobal;
        }

        /// <summary>
        /// Read and ReadGlobal both count as reads for the title, the handler choice, the error
        /// text and the success path.
        /// </summary>
        private bool IsAnyReadOperation()
        {
            return IsReadOperation() || IsOnlyGlobalRead();
        }

        private void SetMessageFromWorker(string message)
        {
            Invoke(_setMessage, new object[] { message });
        }

        private void SetMessage(string message)
        {
            progressBar.Text = message;
        }

        private void SetTitle()
        {
            this.Text = IsAnyReadOperation()
                ? OperationFormResources.ReadingTitle
                : OperationFormResources.ProgrammingTitle;
        }

        #endregion

        #region GUI events

        /// <summary>
        /// CancelAsync only sets CancellationPending. The worker notices it inside
        /// PrepareForOperation, and once Cancel is disabled the request can no longer take effect.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            deviceOperationWorker.CancelAsync();
        }

        private void retryBtn_Click(object sender, EventArgs e)
        {
            ResetForm();
            RunWorker();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its controls. Alt+F4 is swallowed so the
        /// shortcut cannot close the dialog while an operation runs.
        /// </summary>
        private void OperationForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
