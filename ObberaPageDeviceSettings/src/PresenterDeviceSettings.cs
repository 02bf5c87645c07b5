/*
 * Reads the configuration and status of a connected data logger into a shared view model, and
 * writes the user's edits back to the logger or to named templates. The constructor wires the
 * connection view and a connected-loggers service, then listens for the global device-changed
 * event. On that event the presenter picks status and configuration views that match the device
 * family type and calls ReadModel. ReadModel fills settingsData and the view model, which the
 * views bind to. Save, template, unit and interval handlers then work on that view model and on
 * settingsData, so a successful ReadModel should come before them. SaveLoggerData validates, asks
 * for confirmation, stores to the device and reads the device back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SydaTia;
using Obbera.Model;
using System.Windows;
using System.Windows.Input;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Threading;

namespace Obbera.Page
{
    /// <summary>
    /// Presenter for the settings page. It implements the page's presenter interface so that views
    /// can call back into it after SetPresenter(this).
    /// </summary>
    public class PresenterDeviceSettings : IPresenterDeviceSettings, IPresenter
    {
        #region variables

        /// <summary>
        /// Status view for the current device family. It is null until the first device-changed
        /// event with a connected device, and is replaced when the family type changes.
        /// </summary>
        private IObberaPageShowStatus _viewStatus;
        private IObberaPageShowStatusFrame _viewStatusFrame;
        private IObberaPageShowStatusFactory _viewStatusFactory;

        /// <summary>
        /// Factory and frame used to create and host a configuration view per device family.
        /// _viewConfiguration holds the view in use and stays null until a device is connected.
        /// </summary>
        private IObberaPageConfigurationFactory _viewConfigurationFactory;
        private IObberaPageConfigurationFrame _viewConfigurationFrame;
        private IObberaPageConfiguration _viewConfiguration;

        /// <summary>
        /// Connection page view. It is bound once, in the constructor, to the ConnectedLoggers list
        /// of the first view model created.
        /// </summary>
        private IObberaPageConnectDevice _viewConnection;

        /// <summary>
        /// View model shared by the configuration and status views. It is replaced when the
        /// configuration view is swapped for a new device family, so do not cache references to its
        /// parts across device changes.
        /// </summary>
        private VMDeviceSettings _viewModelDeviceSettings;

        /// <summary>
        /// Device access. The device-changed handler casts it to ModelLogger to read
        /// DeviceFamilyType, so it must be of that type there.
        /// </summary>
        private IModelLoggerBase _model;

        /// <summary>
        /// Settings read by the last successful ReadModel call. Almost every method reads
        /// DeviceType, channel data or interval limits from it, so it is null until the first read.
        /// SaveLoggerData is the only place that substitutes an empty instance.
        /// </summary>
        private LoggerSettingsBase settingsData;

        /// <summary>
        /// Cached result of the password prompt. It is reset to false in Connection, so each newly
        /// selected logger asks for the password again.
        /// </summary>
        private bool _isPasswordCorrect;

        protected log4net.ILog Logger;

        /// <summary>
        /// Keeps the connection view's logger list up to date and raises the data-recovery and
        /// disconnect events handled at the end of this class.
        /// </summary>
        private ConnectedLoggersService _connectedLoggersService;

        /// <summary>
        /// Created on first use by the TemplateService property, using _model.
        /// </summary>
        private ITemplateService _templateService;
        #endregion
        #region properties

        /// <summary>
        /// Reading this property asks for the password when needed. Once the dialog confirms the
        /// password, the getter returns true without showing the dialog again until the field is
        /// reset. A dialog closed without a true result leaves it false, and the next read prompts
        /// again.
        /// </summary>
        private bool IsPasswordCorrect
        {
            get
            {
                if(!_isPasswordCorrect)
                {
                    PasswordDialog passwordDialog = new PasswordDialog();
                    // The dialog gets a reference to this presenter, which gives it access to the
                    // public IsCorrectPassword check against the model.
                    passwordDialog.PresenterDeviceSettings = this;
                    bool? showDlg = passwordDialog.ShowDialog();
                    if (showDlg == true && showDlg.HasValue)
                        _isPasswordCorrect = passwordDialog.DialogResult == true;
                    else
                        _isPasswordCorrect = false;
                }
                return _isPasswordCorrect;
            }
            // Assigning false, as Connection does, forces the next read to show the dialog.
            set { _isPasswordCorrect = value; }
        }

        #endregion

        #region members

        /// <summary>
        /// Template storage used by StoreTemplate, DeleteTemplate, TemplateSelectionChanged and
        /// ReadTemplateNames. If none was set, a TemplateService is built from _model on first
        /// access. Setting it to null makes the next read build a new one.
        /// </summary>
        public ITemplateService TemplateService
        {
            get
            {
                if (_templateService == null)
                {
                    _templateService = new TemplateService(_model);
                }

                return _templateService;
            }
            set
            {
                _templateService = value;
            }
        }

        #endregion
        #region member functions

        /// <summary>
        /// Wires the views, view model and services together. Nothing is read from the device here:
        /// the status and configuration views and the device read are deferred to the
        /// device-changed event.
        /// </summary>
        public PresenterDeviceSettings(IObberaPageShowStatusFrame viewStatusFrame, 
                                       IObberaPageShowStatusFactory viewStatusFactory, 
                                       IObberaPageConfigurationFrame viewConfigurationFrame,
                                       IObberaPageConfigurationFactory viewConfigurationFactory,
                                       IObberaPageConnectDevice viewConnection, 
                                       IModelLoggerBase model)
        {
            // The logger is named after the runtime type, so a subclass logs under its own name.
            Logger = log4net.LogManager.GetLogger(this.GetType().FullName);

            // The view model has to exist before the connection view and the service get its
            // ConnectedLoggers list below.
            _viewModelDeviceSettings = new VMDeviceSettings();

            _viewStatusFrame = viewStatusFrame;
            _viewStatusFactory = viewStatusFactory;

            _viewConfigurationFactory = viewConfigurationFactory;
            _viewConfigurationFrame = viewConfigurationFrame;
            _viewConnection = viewConnection;

            // Binds the connection view to the list that the connected-loggers service fills, so
            // both work on the same collection.
            _viewConnection.SetModel(_viewModelDeviceSettings.ConnectedLoggers);
            _viewConnection.SetPresenter(this);

            _model = model;

            // The service gets the same list, the view's resource manager and the device model. It
            // reports data recovery and disconnection back to this presenter through the two
            // handlers attached here.
            _connectedLoggersService = new ConnectedLoggersService();
            _connectedLoggersService.Model = _viewModelDeviceSettings.ConnectedLoggers;
            _connectedLoggersService.ResManager = _viewConnection.ResManager;
            _connectedLoggersService.ModelLogger = model;
            _connectedLoggersService.DataRecoveryEvent += DataRecoveryEventHandler;
            _connectedLoggersService.LoggerDisconnected += LoggerDisconnectedEventHandler;

            // Subscribes to a process-wide notification. ReadModel raises a related model-changed
            // event on the same ContextInfo instance when it finishes.
            ContextInfo.GetInstance().DeviceChangedEvent += PresenterDeviceSettings_DeviceChangedEvent;

            // Fills the connection list right away, so the page shows the available loggers before
            // any device is selected.
            RefreshConnectedDevicesList();
        }

        /// <summary>
        /// Runs when the globally selected device changes. With a device connected, it makes sure
        /// the configuration and status views match the device family type and then reads the
        /// device. Without a connection, it only hides the data-recovery indicator.
        /// </summary>
        private void PresenterDeviceSettings_DeviceChangedEvent(object sender, EventArgs e)
        {
            if (ContextInfo.GetInstance().IsConnected)
            {
                // The configuration view is replaced only when there is none yet or when the
                // family type differs. A fresh view model is created in this branch only, so a
                // reconnect to the same family keeps the existing view model and views.
                if (_viewConfiguration == null
                || _viewConfiguration.DeviceFamilyType != ((ModelLogger)_model).DeviceFamilyType)
                {
                    // The new view model must exist before the status branch below, which binds
                    // the status view to its Status part.
                    _viewModelDeviceSettings = new VMDeviceSettings();

                    // get view for new DeviceFamilyType
                    _viewConfiguration = _viewConfigurationFactory.GetView(((ModelLogger)_model).DeviceFamilyType);
                    _viewConfiguration.SetModel(_viewModelDeviceSettings);
                    _viewConfiguration.SetPresenter(this);
                    _viewConfigurationFrame.SetView(_viewConfiguration);
                }

                // The status view is checked on its own. If only this view is rebuilt, it binds to
                // the view model already in use.
                if (_viewStatus == null
                || _viewStatus.DeviceFamilyType != ((ModelLogger)_model).DeviceFamilyType)
                {
                    // get view for new DeviceFamilyType
                    _viewStatus = _viewStatusFactory.GetView(((ModelLogger)_model).DeviceFamilyType);
                    _viewStatus.SetModel(_viewModelDeviceSettings.Status);
                    _viewStatus.SetPresenter(this);
                    _viewStatusFrame.SetView(_viewStatus);
                }

                // ReadModel runs after both views are bound, so the values it writes appear in the
                // current views.
                ReadModel();
            }
            else
            {
                // On disconnect, the progress bar and its text are hidden, ending any
                // data-recovery animation display.
                toggleDataRecoveryControlsVisibility(Visibility.Collapsed);
            }
        }

        // read from logger
        public bool ReadModel()
        {
            // Result of the read. It stays true unless an error occurs or the logger is found in
            // factory state. The exception handlers return early, so the view model update below
            // runs only after a clean read.
            bool ret = true;

            string msg;
            try
            {
                // The wait cursor is cleared at the end of the try block or in each catch block.
                // The battery-changed path relies on the nested ReadModel call to clear it.
                Application.Current.MainWindow.Cursor = Cursors.Wait;
                //get data:
                _viewModelDeviceSettings.StoreToDeviceEnabled = _model.CanWriteData();

                // Reading the device can throw the logger-changed or battery-changed exceptions
                // handled below. In that case settingsData keeps its previous value.
                settingsData = _model.ReadConfigurationDataFromLogger();

                // load from device is enabled, while power of device is on
                _viewModelDeviceSettings.LoadFromDeviceEnabled = _model.CanLoadData();

                // Starting by hand is offered only when the device allows it and the start
                // condition is Immediately. Other start conditions keep the button disabled.
                _viewModelDeviceSettings.StartMeasuringEnabled = _model.CanStartMeasuring() && settingsData.StartCondition == StartConditionValue.Immediately;
                _viewModelDeviceSettings.StopMeasuringEnabled = _model.CanStopMeasuring();

                Application.Current.MainWindow.Cursor = null;
            }
            catch (HAL_LoggerChangedException hlce)
            {
                // The device behind the connection has a different serial number than before. The
                // message lists the current and the previous serial, and the read is reported as
                // failed.
                Application.Current.MainWindow.Cursor = null;
                msg = string.Format("{0}\n{1}: {2}\n{3}: {4}", Localize.GetText("DeviceChanged"), Localize.GetText("SnActual"),
                    hlce.SerialAct, Localize.GetText("SnOld"), hlce.SerialOld);
                MessageBox.Show(msg);
                ret = false;
                return ret;
            }
            catch (LoggerBatIsChangedException batEx)
            {
                // The battery change needs a temperature range choice. The dialog text key depends
                // on ShowTempRange, the combo lists every range the exception offers, and the
                // first entry is preselected.
                TempRangeDialog tempRangeDlg;

                if (batEx.ShowTempRange)
                {
                    tempRangeDlg = new TempRangeDialog("BatIsChangedInfo");
                }
                else
                {
                    tempRangeDlg = new TempRangeDialog("BatChangedType");
                }

                foreach (string tempRangeName in batEx.TempRangeList)
                {
                    System.Console.WriteLine(tempRangeName);

                    tempRangeDlg.ComboBoxTempRange.Items.Add(tempRangeName);
                }

                // Without a callback for date and range there is no date to set, so the date
                // picker is hidden and only SetTempRange is used after OK.
                if (batEx.SetBatteryChangedDateAndTempRange == null)
                {
                    tempRangeDlg.HideDateControl();
                }

                tempRangeDlg.ComboBoxTempRange.SelectedIndex = 0;
                tempRangeDlg.Owner = Application.Current.MainWindow;

                // For the family type string tested here, the battery-change warning text is
                // hidden in the dialog.
                if (_viewStatus.DeviceFamilyType != null && _viewStatus.DeviceFamilyType.Equals("obbera 175/177"))
                {
                    tempRangeDlg.HideBatChangeWarning();
                }

                // Only an OK result sends the choice to the device. Cancel skips it, but the
                // device is read again in either case.
                bool? showTempRangeDialog = tempRangeDlg.ShowDialog();

                if (showTempRangeDialog == true && showTempRangeDialog.HasValue)
                {
                    if (batEx.SetBatteryChangedDateAndTempRange != null)
                    {
                        batEx.SetBatteryChangedDateAndTempRange(tempRangeDlg.SelectedTempRange, tempRangeDlg.BatteryChangeDate);
                    }
                    else
                    {
                        SetTempRange(tempRangeDlg.SelectedTempRange);
                    }
                }

                // The nested read fills the view model if the device now answers cleanly. This
                // call still returns false, so callers treat the first attempt as not successful.
                ReadModel(); // read logger data again after setting temp range

                return false;
            }
            catch (Exception e)
            {
                // Any other read error is logged at debug level with its message, and the user
                // sees only the localized text.
                Application.Current.MainWindow.Cursor = null;
                msg = Localize.GetText("ErrorReadingConfigurationData");
                Logger.Debug(msg + ": " + e.Message);
                MessageBox.Show(msg);
                ret = false;
                return ret;
            }

            // The global context is updated before the view model, so other pages see the new
            // name, type, ID, record counts and location.
            ContextInfo cont = ContextInfo.GetInstance();

            cont.DeviceName = settingsData.DeviceName;
            cont.DeviceType = settingsData.DeviceType;
            cont.DeviceID = settingsData.DeviceIdent;

            cont.NumberRecords = settingsData.NumberMeasurementValues;
            cont.NumberMeasurementSupported = settingsData.NumberMeasurementSupported;

            cont.MeasuringLocation = settingsData.DeviceComments;

            // The firmware check applies only to device types containing the tested string. The
            // version is parsed with the invariant culture and a decimal point, so "2.20" warns
            // while "2.30" or an unparsable string does not.
            float firmV = 0.0f;
            if ((cont.DeviceType.Contains("175 H1 2010"))
                && (float.TryParse(settingsData.FirmwareVersion, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out firmV))
                && (firmV <= 2.26))
            {
                MessageBox.Show(Localize.GetText("WarningFirmwareVersionH1"));
            }

            _viewModelDeviceSettings.Status.DeviceName = settingsData.DeviceName;
            _viewModelDeviceSettings.Status.DeviceIdent = settingsData.DeviceIdent;
            _viewModelDeviceSettings.Status.FirmwareVersion = settingsData.FirmwareVersion;
            _viewModelDeviceSettings.Status.Mode = settingsData.Mode.GetName();
            _viewModelDeviceSettings.Status.NumberOfProtocols = settingsData.NumberOfProtocols;

            _viewModelDeviceSettings.Configuration.DeviceName = settingsData.DeviceName;
            _viewModelDeviceSettings.Configuration.DeviceComments = settingsData.DeviceComments;
            _viewModelDeviceSettings.Configuration.DeliveryAdress = settingsData.DeliveryAdress;
            // The pattern repeats below: each "Supported" flag becomes Visible or Collapsed, so
            // controls for features the device lacks are hidden instead of disabled.
            _viewModelDeviceSettings.Configuration.DisplaySupported = settingsData.DisplaySupported ? Visibility.Visible : Visibility.Collapsed;
            // The active flags map to selector indexes: true becomes 0 and false becomes 1.
            // SaveLoggerData, StoreTemplate and TemplateSelectionChanged use the same mapping in
            // the opposite direction.
            _viewModelDeviceSettings.Configuration.DisplayActive = settingsData.DisplayActive ? 0 : 1;
            _viewModelDeviceSettings.Configuration.DisplayActiveTriState = settingsData.DisplayActiveTriState;
            _viewModelDeviceSettings.Configuration.AlarmLEDSupported = settingsData.AlarmLEDSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.AlarmLEDActive = settingsData.AlarmLEDActive ? 0 : 1;
            _viewModelDeviceSettings.Configuration.OperationLEDSupported = settingsData.OperationLEDSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.OperationLEDActive = settingsData.OperationLEDActive ? 0 : 1;
            // The shared display and LED section is shown when at least one of the three features
            // is supported.
            _viewModelDeviceSettings.Configuration.DisplayOrLEDSupported = (settingsData.DisplaySupported
                                                                            || settingsData.AlarmLEDSupported
                                                                            || settingsData.OperationLEDSupported) ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.DoorChannelSupported = settingsData.DoorContactSupported;

            _viewModelDeviceSettings.Configuration.StopDateTimeSupportedValue = settingsData.StopDateTimeSupported;

            _viewModelDeviceSettings.Configuration.StartConditionValue = settingsData.StartCondition;
            _viewModelDeviceSettings.Configuration.StopConditionValue = settingsData.StopCondition;
            // The "memory lasts" row is shown only in overwriting mode with the stop condition set
            // to memory full. Any other combination hides it.
            if (settingsData.StopCondition == StopConditionValue.WhenMemoryIsFull
               && settingsData.Mode == LoggerMode.OverwritingRecordingMode)
            {
                _viewModelDeviceSettings.Status.MemoryLastsSupported = Visibility.Visible;
            }
            else
            {
                _viewModelDeviceSettings.Status.MemoryLastsSupported = Visibility.Collapsed;
            }
            _viewModelDeviceSettings.Configuration.StartMeasureDate = settingsData.StartMeasureDate;
            _viewModelDeviceSettings.Configuration.StartMeasureTime = settingsData.StartMeasureDate; // only the time will be displated on the GUI

            _viewModelDeviceSettings.Configuration.TempUnit = settingsData.TempUnit;
            _viewModelDeviceSettings.Configuration.HumRForRH = settingsData.HumRForRH;

            _viewModelDeviceSettings.Configuration.HumUnit = (HumidityUnit) settingsData.HumUnit;
            _viewModelDeviceSettings.Configuration.HumUnitSupported = settingsData.HumUnitSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.PresUnit = (PressureUnit) settingsData.PresUnit;
            _viewModelDeviceSettings.Configuration.PresUnitSupported = settingsData.PresUnitSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.HumRForRHSupported = settingsData.HumRForRHSupported ? Visibility.Visible : Visibility.Collapsed;  

            // The channel and formula lists are cleared before the channel loop rebuilds them, so
            // a second read does not append duplicates.
            _viewModelDeviceSettings.Configuration.VmChannelSettings.Clear();

            _viewModelDeviceSettings.Configuration.VmFormulaSettings.ClearFormulaSettings();

            _viewModelDeviceSettings.Configuration.FormulaSupported = settingsData.FormulaSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.VmFormulaSettings.FormulaCombinationSelectedIndex = settingsData.FormulaCombinationSelectedIndex;
            _viewModelDeviceSettings.Configuration.WetBulbSupported = settingsData.WetBulbSupported;

            // A protected device leads to a password prompt through IsPasswordCorrect. Editing is
            // enabled only when the prompt succeeds, and an unprotected device is always editable.
            if (!settingsData.IsNotPasswordProtected)
            {
                if (IsPasswordCorrect)
                {
                    _viewModelDeviceSettings.NotPasswordProtectedButton = true;
                    _viewModelDeviceSettings.Configuration.NotPasswordProtected = true;
                }
                else
                {
                    _viewModelDeviceSettings.NotPasswordProtectedButton = false;
                    _viewModelDeviceSettings.Configuration.NotPasswordProtected = false;
                }
            }
            else
            {
                _viewModelDeviceSettings.NotPasswordProtectedButton = true;
                _viewModelDeviceSettings.Configuration.NotPasswordProtected = true;
            }

            // Channels are numbered from 1 in device order. The number is passed to the converter
            // and to the formula settings, and it is used for the fourth-channel rule below.
            int ordinaryChannelID = 1;
            foreach (ChannelSettings cs in settingsData.Channels)
            {
                VMChannelSettings vcs = PresenterConverter.ReadChannelSettings(cs, ordinaryChannelID, settingsData.TempUnit == TemperatureUnit.DegreesCelsius);

                // For the device type matched exactly here, every channel gets all edit controls
                // and a temperature unit that follows TempUnit. Channel 4 then loses the edit
                // controls and gets the unit_15 text.
                if (cont.DeviceType == "Obbera 177-T3")
                {
                    vcs.ShowAllEditControls = true;

                    vcs.ChannelUnit = (_viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesCelsius) ? Localize.GetText("unit_1") : Localize.GetText("unit_2");

                    if (ordinaryChannelID == 4) // 4. channel is for internal use
                    {
                        vcs.ShowAllEditControls = false;
                        vcs.ChannelUnit = Localize.GetText("unit_15");
                    }
                }

                // set unit based on probe type for 176:
                if (cs.ProbeType.Count > 0 && cs.ChannelUnit == null)
                {
                    // The temperature unit is derived from the probe only when the device gave no
                    // channel unit. The first probe name must contain "NTC" or "Thermoelement".
                    if (cs.ProbeType[0].Contains("NTC") || cs.ProbeType[0].Contains("Thermoelement"))
                    {
                        vcs.IsTemperatureChannel = true;
                        vcs.ChannelUnit = (_viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesCelsius) ? Localize.GetText("unit_1") : Localize.GetText("unit_2");
                    }
                }

                // Thresholds of an inactive channel are shown as NaN, so they appear empty. They
                // are kept only in RESET mode or for device types containing the tested string.
                if (vcs.Active == false)
                {
                    if (_viewModelDeviceSettings.Status.Mode.Equals("RESET") || cont.DeviceType.Contains("Obbera 175-S"))
                    {
                        vcs.UpperThreshold = cs.UpperThreshold;
                        vcs.LowerThreshold = cs.LowerThreshold;
                    }
                    else
                    {
                        vcs.UpperThreshold = double.NaN;
                        vcs.LowerThreshold = double.NaN;
                    }
                }

                // The display list copies the probe names. With more than one probe, the last
                // entry is replaced by the localized switched_off text, except for the tested
                // device type. For example, probes [a, b, c] are shown as [a, b, switched_off],
                // while a single probe is left as is.
                if (cs.ProbeType.Count > 0)
                {
                    for (int i = 0; i < cs.ProbeType.Count; i++)
                    {
                        vcs.ProbeTypesDisplay.Add(cs.ProbeType[i]);

                        if (i > 0)
                        {
                            if (i == cs.ProbeType.Count - 1 && !cont.DeviceType.Contains("Obbera 175-S"))
                                vcs.ProbeTypesDisplay[i] = Localize.GetText("switched_off");
                        }
                    }
                }

                _viewModelDeviceSettings.Configuration.VmChannelSettings.Add(vcs);
                _viewModelDeviceSettings.Configuration.VmFormulaSettings.AddFormulaSettings(cs, ordinaryChannelID);
                ordinaryChannelID++;
            }

            // The device's CombineChannels flag decides how the configuration view model groups
            // the channels it just received. TemplateSelectionChanged makes the same choice.
            if (settingsData.CombineChannels)
            {
                _viewModelDeviceSettings.Configuration.RefreshCombinedChannels();
            }
            else
            {
                _viewModelDeviceSettings.Configuration.RefreshSingleChannels();
            }

            // Vm175SSettings holds the configuration itself as its only entry for matching device
            // types and is empty otherwise. VerifyDataBeforeSaving uses a non-empty list as its
            // 175-S mode flag.
            _viewModelDeviceSettings.Configuration.Vm175SSettings.Clear();

            if (settingsData.DeviceType.Contains("Obbera 175-S"))
            {
                _viewModelDeviceSettings.Configuration.Vm175SSettings.Add(_viewModelDeviceSettings.Configuration);
                _viewModelDeviceSettings.Configuration.VmIs175S = Visibility.Visible;
            }
            else
            {
                _viewModelDeviceSettings.Configuration.VmIs175S = Visibility.Collapsed;
            }

            _viewModelDeviceSettings.Configuration.ActiveSupported = settingsData.ActiveSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Configuration.StopDateTimeSupported = settingsData.StopDateTimeSupported ? Visibility.Visible : Visibility.Collapsed;

            _viewModelDeviceSettings.Configuration.StopMeasureDate = settingsData.StopMeasureDate;
            _viewModelDeviceSettings.Configuration.StopMeasureTime = settingsData.StopMeasureDate; // only the time will be displated on the GUI

            // The count of readings is editable and loaded only for the stop condition "number of
            // values reached". Otherwise it is disabled and set to 1.
            if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.WhenNumberOfValuesIsReached)
            {
                _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = true;
                _viewModelDeviceSettings.Configuration.NumberOfLogs = settingsData.NrOfReadings;
            }
            else
            {
                _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = false;
                _viewModelDeviceSettings.Configuration.NumberOfLogs = 1;
            }

            // The text form puts two spaces between the remaining battery value and the unit text
            // the device reports.
            _viewModelDeviceSettings.Status.BatRemaining = settingsData.BatRemaining;
            string batUnit = settingsData.BatRemainingUnit;
            _viewModelDeviceSettings.Status.BatRemaining_Text = settingsData.BatRemaining.ToString() + "  " + batUnit;
            _viewModelDeviceSettings.Status.BatRemainingInPercent = settingsData.BatRemainingInPercent;
 
            SetMeasuringIntervals();

            // Measuring and storage intervals are loaded here. ReadMeasuringInterval runs again
            // further down and rebuilds the same pickers from settingsData.
            _viewModelDeviceSettings.Status.NumberOfChannels = settingsData.Channels.Count(a => a.Active == true);
            _viewModelDeviceSettings.Status.NumberMeasurementSupported = settingsData.NumberMeasurementSupported ? Visibility.Visible : Visibility.Collapsed;
            int logs = settingsData.NumberMeasurementValues;
            _viewModelDeviceSettings.Status.NumberMeasurementValues = logs;

            _viewModelDeviceSettings.Status.MeasurementNumberVisibility = settingsData.CanMeasurementNumber ? Visibility.Visible : Visibility.Collapsed;

            _viewModelDeviceSettings.Status.CurrentValuesSupported = settingsData.CurrentValuesSupported ? Visibility.Visible : Visibility.Collapsed;
            _viewModelDeviceSettings.Status.CurrentValues.Clear();
            // Each current value shows its channel name and a formatted value. NaN is shown as the
            // raw value's text, and any other value as a fixed-point number with its unit.
            if (settingsData.CurrentValues.Count > 0)
            {
                foreach (ISettingsMeasurand smv in settingsData.CurrentValues)
                {
                    VMSettingsMeasurand vmsm = new VMSettingsMeasurand();
                    vmsm.Name = smv.Channel.Name;

                    // The measurand value is cast to ObberaDouble only to test for NaN. The text
                    // value is built from the original value's string form.
                    ObberaDouble obberaVal = (ObberaDouble)(smv.Value);
                    if (Double.IsNaN(obberaVal))
                       vmsm.Value = smv.Value.ToString();
                    else
                    {
                        // The number of decimals is the channel precision without its minus sign.
                        // A precision of -2 gives "F2", and 1 gives "F1".
                        string format = "F";

                        format += smv.Channel.Precision.ToString().Replace("-", "");

                        vmsm.Value = System.Convert.ToSingle(smv.Value.ToString()).ToString(format) + smv.Channel.Unit.ToString();
                    }

                    _viewModelDeviceSettings.Status.CurrentValues.Add(vmsm);
                }
            }

            // The reading target, together with the number of stored values, gives the remaining
            // time further down.
            int nrOfReadings = settingsData.NrOfReadings;
            _viewModelDeviceSettings.Status.NrOfReadings = settingsData.NrOfReadings;

            {
                // A capacity below 100 is replaced by the device-info maximum for this device type
                // and the current set of active channels. The mask has one entry per channel, and
                // it is true where the channel is active.
                if (settingsData.CapacityPerChannel < 100)
                {
                    bool[] activeChannels = new bool[settingsData.Channels.Count];

                    for (int i = 0; i < settingsData.Channels.Count; i++)
                    {
                        if (settingsData.Channels[i].Active)
                        {
                            activeChannels[i] = true;
                        }
                    }

                    settingsData.CapacityPerChannel = HAL_Logger.LoggerInfo.GetMaxNumberOfLogs(settingsData.DeviceType, activeChannels);
                }
            }

            // Memory use is the stored value count as a rounded percentage of per-channel
            // capacity, capped at 100. For example, 1500 of 2000 gives 75, and 2500 of 2000 gives
            // 100. A capacity of 0 leaves it at 0.
            int usage = 0;
            if (settingsData.CapacityPerChannel != 0)
            {
                usage = Convert.ToInt32(Math.Round(((double)logs) * 100.0 / (double)settingsData.CapacityPerChannel));
                if (usage > 100)
                    usage = 100;
            }
            _viewModelDeviceSettings.Status.UsageStorage = usage;

            _viewModelDeviceSettings.Status.MemoryPercent = usage.ToString() + " " + Unit.Percent.ToString();

            // A remaining time is shown only for a non-zero interval, a stop condition other than
            // continuous, and abort or overwriting mode. Every other case shows empty strings.
            if (settingsData.MeasuringInterval != 0
                && settingsData.StopCondition != StopConditionValue.ContinuousMeasuring)
            {
                if (settingsData.Mode == LoggerMode.AbortRecordingMode
                    || settingsData.Mode == LoggerMode.OverwritingRecordingMode)
                {
                    // For example, a target of 1000 readings with 400 stored and a 60 s interval
                    // gives 36000 s. That shows as "10:00:00", plus the local time reached by
                    // adding it to now.
                    int seconds = (nrOfReadings - logs) * settingsData.MeasuringInterval;
                    TimeSpan ts = new TimeSpan(0, 0, seconds);

                    _viewModelDeviceSettings.Status.MemoryLastsFor = ts.ToString();
                    _viewModelDeviceSettings.Status.MemoryLastsUntil = DateTime.Now.Add(ts).ToString();
                }
                else
                {
                    _viewModelDeviceSettings.Status.MemoryLastsFor = string.Empty;
                    _viewModelDeviceSettings.Status.MemoryLastsUntil = string.Empty;
                }
            }
            else
            {
                _viewModelDeviceSettings.Status.MemoryLastsFor = string.Empty;
                _viewModelDeviceSettings.Status.MemoryLastsUntil = string.Empty;
            }

            // The capacity, which may have just been recomputed, also limits the number of
            // readings that can be entered in the configuration.
            _viewModelDeviceSettings.Status.CapacityPerChannel = settingsData.CapacityPerChannel;
            _viewModelDeviceSettings.Configuration.MaxNumberOfLogs = settingsData.CapacityPerChannel;

            // Rebuilds the storage interval pickers from settingsData after capacity is set. The
            // interval pickers were also set earlier through SetMeasuringIntervals.
            ReadMeasuringInterval();

            _viewModelDeviceSettings.Status.DateTimeLastRead = DateTime.Now.ToString();

            // Loads the template names for this device type and selects the empty entry.
            ReadTemplateNames("", settingsData.DeviceType);

            // A factory-state logger that can be configured leads the user to the configuration
            // page, and the read returns false. When configuration is locked by the password, only
            // a notice is shown.
            if (_viewModelDeviceSettings.Configuration.NotPasswordProtected)
            {
                if (settingsData.LoggerInFactoryState)
                {
                    Application.Current.MainWindow.Cursor = null;
                    MessageBox.Show(Localize.GetText("LoggerNotConfigured"));

                    // go to logger configuration
                    ((ObberaPageBase)_viewConfigurationFrame).Show();

                    ReadMeasuringInterval();

                    ret = false;
                }
            }
            else
                MessageBox.Show(Localize.GetText("ConfigNotPossible"));

            // show scaling
            _viewModelDeviceSettings.Configuration.ScalingLowValue = settingsData.ScalingLowValue;
            _viewModelDeviceSettings.Configuration.ScalingHighValue = settingsData.ScalingHighValue;
            _viewModelDeviceSettings.Configuration.ScaledNumDecimals = settingsData.ScaledNumDecimals;

            // The current range flag becomes a selector index: true is 1 and false is 0.
            // SaveLoggerData converts any non-zero index back to true.
            _viewModelDeviceSettings.Configuration.IsSmallCurrentRange = settingsData.IsSmallCurrentRange ? 1 : 0;

            int unitIndex = settingsData.SelectedUnitIndex;

            // An index missing from the known ISO units is wrapped in a DummyUnit built from the
            // same index. SaveLoggerData later writes the unit's Ordinal back.
            _viewModelDeviceSettings.Configuration.SelectedUnit = (Unit.KnownIsoUnits.ContainsKey(unitIndex)) ? Unit.KnownIsoUnits[unitIndex] : new DummyUnit(unitIndex);

            //battery type controls:
            _viewModelDeviceSettings.Configuration.BatteryTypeSupported = settingsData.BatteryTypeSupported;
            _viewModelDeviceSettings.Configuration.BatteryTypeList = settingsData.BatteryTypeList;
            _viewModelDeviceSettings.Configuration.BatteryTypeIndex = settingsData.BatteryTypeIndex;   

            // Humidity units are aligned after all channels and the temperature unit are loaded,
            // because InitializeHumUnits reads both.
            InitializeHumUnits();

            // Other listeners on the global context learn that the device model data has been
            // refreshed, with this presenter as sender.
            ContextInfo.GetInstance().CallDeviceModelChangedEvent(this);

            return ret;
        }

        // read from logger
        private void SetStatusInterval()
        {
            // Splits the interval for the status text. Example:
            // 3725 → "1 Hours 2 Minutes 5 Seconds".
            int hours = settingsData.MeasuringInterval / 3600;
            // The status text always uses settingsData.MeasuringInterval, not the value passed to
            // SetMeasuringInterval.
            int seconds = settingsData.MeasuringInterval % 3600;
            int minutes = seconds / 60;
            seconds = seconds % 60;
            // Zero parts are skipped, and each later part starts with a space. 3600 gives "1
            // Hours", 65 gives " 1 Minutes 5 Seconds" with a leading space, and 0 gives an empty
            // string.
            _viewModelDeviceSettings.Status.Interval = string.Empty;
            if (hours != 0)
                _viewModelDeviceSettings.Status.Interval = hours.ToString() + " " + Localize.GetText("Hours");
            
            if (minutes != 0)
                _viewModelDeviceSettings.Status.Interval += " " + minutes.ToString() + " " + Localize.GetText("Minutes");
            
            if (seconds != 0)
                _viewModelDeviceSettings.Status.Interval += " " + seconds.ToString() + " " + Localize.GetText("Seconds");
        }

        /// <summary>
        /// Clears the logger memory through the model. Errors are shown to the user and not
        /// rethrown, and the device is not read again afterwards.
        /// </summary>
        public void ClearMem()
        {
            try
            {
                _model.ClearMem();
            }
            catch (HAL_LoggerChangedException hlce)
            {
                Application.Current.MainWindow.Cursor = null;
                string msg = string.Format("{0}\n{1}: {2}\n{3}: {4}", Localize.GetText("DeviceChanged"), Localize.GetText("SnActual"),
                    hlce.SerialAct, Localize.GetText("SnOld"), hlce.SerialOld);
                MessageBox.Show(msg);
            }
            catch (Exception e)
            {
                Logger.Debug(e.Message);
                Application.Current.MainWindow.Cursor = null;
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Checks the edited configuration before SaveLoggerData writes it. On the first problem it
        /// shows a localized message and returns false, so only one error is reported at a time.
        /// </summary>
        bool VerifyDataBeforeSaving()
        {
            int rate = GetMeasuringInterval();
            int measRate = GetMeasInterval();
            int cntActChannels = _viewModelDeviceSettings.Configuration.VmChannelSettings.Count(a => a.Active);
            int cntAllChannels = _viewModelDeviceSettings.Configuration.VmChannelSettings.Count;
            int minMTV = HAL_Logger.LoggerInfo.GetMinMeasuringInterval(settingsData.DeviceType);
            bool bMode175S = _viewModelDeviceSettings.Configuration.Vm175SSettings.Count > 0;


            // A fixed start time is built from the date picker's day and the time picker's clock.
            // It must be at least one minute after the current time.
            if (_viewModelDeviceSettings.Configuration.StartConditionValue == StartConditionValue.MeasurementAtFixedDateTime)
            {
                DateTime date = _viewModelDeviceSettings.Configuration.StartMeasureDate;
                DateTime time = _viewModelDeviceSettings.Configuration.StartMeasureTime;

                // Milliseconds are set to zero, so only whole seconds take part in the comparison.
                DateTime startDateTime = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second, 0);

                if (startDateTime < (DateTime.Now + new TimeSpan(0, 1, 0)))
                {
                    MessageBox.Show(Localize.GetText("ErrorStartDateInvalid"));
                    return false;
                }
            }
            // Starting on a formula requires at least one formula channel with FormulaIsEnabled
            // set.
            if (_viewModelDeviceSettings.Configuration.StartConditionValue == StartConditionValue.Formula)
            {
                int countActFormulas = 0;
                foreach (VMFormulaChannelSettings fcs in _viewModelDeviceSettings.Configuration.VmFormulaSettings.VmFormulaChannelSettings)
                {
                    if (fcs.FormulaIsEnabled == true)
                    {
                        countActFormulas++;
                    }
                }
                if (countActFormulas < 1)
                {
                    MessageBox.Show(Localize.GetText("ErrorNoFormulaActive"));
                    return false;
                }
            }

            // Each channel's lower threshold must not exceed its upper one. Any comparison with
            // NaN is false, so channels with empty (NaN) thresholds pass.
            foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
            {
                if (vcs.LowerThreshold > vcs.UpperThreshold)
                {
                    MessageBox.Show(Localize.GetText("ErrorUpperThresholdLowerThreshold"));
                    return false;
                }
            }

            // check for obbera 176
            if (SupportsNtcInHumSocket(settingsData.DeviceType))
            {
                // Only for the two device types in SupportsNtcInHumSocket. Channels are checked in
                // pairs (0,1), (2,3) and so on, and the check stops at the first invalid pair.
                bool mixedHumProbes = true;

                // With an odd count, the last channel has no partner and is not checked.
                int count = _viewModelDeviceSettings.Configuration.VmChannelSettings.Count;

                //for every channel:
                for (int i = 0; i < count-1 && mixedHumProbes != false; i = i + 2)
                {
                    // A pair is checked only when the first channel's probe type can be edited.
                    // The second channel's selected probe name is compared in lower case against
                    // "hum 176".
                    if(_viewModelDeviceSettings.Configuration.VmChannelSettings[i].ProbeTypeEnabled)
                    {
                        int selectedProbeIndex = _viewModelDeviceSettings.Configuration.VmChannelSettings[i + 1].SelectedProbeTypeIndex;
                        string probeType = _viewModelDeviceSettings.Configuration.VmChannelSettings[i + 1].ProbeTypesDisplay[selectedProbeIndex].ToLower();
                        bool notHum176Probe = probeType.Contains("hum 176") == false;

                        // Worked case by case, a pair is accepted only when both channels are
                        // inactive, when only the second is active with a non-"hum 176" probe, or
                        // when both are active with a "hum 176" probe. Every other combination
                        // fails.
                        if (
                            (_viewModelDeviceSettings.Configuration.VmChannelSettings[i].Active || _viewModelDeviceSettings.Configuration.VmChannelSettings[i+1].Active)
                            &&
                            (_viewModelDeviceSettings.Configuration.VmChannelSettings[i].Active || !_viewModelDeviceSettings.Configuration.VmChannelSettings[i+1].Active || !notHum176Probe)
                            &&
                            (!_viewModelDeviceSettings.Configuration.VmChannelSettings[i].Active || !_viewModelDeviceSettings.Configuration.VmChannelSettings[i+1].Active || notHum176Probe)
                            )
                        {
                            mixedHumProbes = false;
                        }
                    }
                }

                if (!mixedHumProbes)
                {
                    MessageBox.Show("_invalid hum probe configuration");
                    return false;
                }
            }

            // The storage interval is checked against the device minimum first and against zero
            // second.
            if(rate < minMTV)
            {
                MessageBox.Show(string.Format(Localize.GetText("ErrorStorageIntervalTooSmall"),minMTV.ToString()));
                return false;
            }
            if (rate == 0)
            {
                MessageBox.Show(Localize.GetText("ErrorStorageIntervalIs0"));
                return false;
            }
            // Without a door channel, a non-zero measuring interval must divide the storage
            // interval evenly. 60 s storage with 20 s measuring passes, and with 25 s it fails
            // because 60 % 25 = 10.
            if (!_viewModelDeviceSettings.Configuration.DoorChannelSupported)
            {
                if (measRate != 0 && rate % measRate != 0)
                {
                    MessageBox.Show(Localize.GetText("ErrorMeasInterval"));
                    return false;
                }
            }
            else
            {
                // With a door channel, an active fourth channel needs a measuring interval of at
                // least 2 s.
                if (_viewModelDeviceSettings.Configuration.Channels.Count() >3 && ((VMChannelSettings)_viewModelDeviceSettings.Configuration.Channels.ElementAt(3)).Active && measRate < 2)
                {
                    MessageBox.Show(Localize.GetText("ErrorMeasureRateDoorContactLessThan2"));
                    return false;
                }
            }

            // At least one channel must be active. With a door channel, the single active channel
            // must not be the last one in the list. Both rules are skipped in 175-S mode.
            if ( (cntActChannels < 1) ||  (cntActChannels < 2 
              && _viewModelDeviceSettings.Configuration.DoorChannelSupported 
              && _viewModelDeviceSettings.Configuration.VmChannelSettings[cntAllChannels-1].Active == true ) )
            {
                if (!bMode175S)
                {
                    MessageBox.Show(Localize.GetText("ErrorNoChannelActive"));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only for the two device type strings listed, matched exactly, including
        /// case.
        /// </summary>
        private bool SupportsNtcInHumSocket(string pLoggerType)
        {
            bool ret = false;

            switch (pLoggerType)
            {
                case "obbera 176 H1":
                case "obbera 176 P1":
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Writes the edited configuration to the device. Failed validation or a cancelled
        /// confirmation returns at once without touching the device or reading it again.
        /// </summary>
        public void SaveLoggerData()
        {
            if (!VerifyDataBeforeSaving())
                return;

            // The confirmation texts come from the connection view's resource manager. Only OK
            // continues.
            string dlgText = Localize.GetText(_viewConnection.ResManager, "WarningLoggerOverride");
            string dlgCaption = Localize.GetText(_viewConnection.ResManager, "LoggerProgramming");
            MessageBoxButton btns = MessageBoxButton.OKCancel;
            MessageBoxImage img = MessageBoxImage.Exclamation;
            MessageBoxResult dlgResult = MessageBox.Show(dlgText, dlgCaption, btns, img);
            if (dlgResult != MessageBoxResult.OK)
            {
                return;
            }

            // The outer finally clears the wait cursor on every path through the try, including
            // the early return for a changed logger.
            try
            {
                try
                {
                    // just to be sure an examplar is present
                    if (null == settingsData)
                        settingsData = _model.CreateEmptyLoggerSettings();

                    // The view model is copied into settingsData field by field. Fields not
                    // assigned here keep the values from the last read.
                    Application.Current.MainWindow.Cursor = Cursors.Wait;

                    settingsData.DeviceName = _viewModelDeviceSettings.Configuration.DeviceName;
                    settingsData.DeviceComments = _viewModelDeviceSettings.Configuration.DeviceComments;
                    settingsData.DeliveryAdress = _viewModelDeviceSettings.Configuration.DeliveryAdress;
                    // Selector index 0 means active, reversing the mapping used in ReadModel.
                    settingsData.DisplayActive = _viewModelDeviceSettings.Configuration.DisplayActive == 0 ? true : false;
                    settingsData.DisplayActiveTriState = _viewModelDeviceSettings.Configuration.DisplayActiveTriState;
                    settingsData.AlarmLEDActive = _viewModelDeviceSettings.Configuration.AlarmLEDActive == 0 ? true : false;
                    settingsData.OperationLEDActive = _viewModelDeviceSettings.Configuration.OperationLEDActive == 0 ? true : false;

                    settingsData.StartCondition = _viewModelDeviceSettings.Configuration.StartConditionValue;
                    settingsData.StopCondition = _viewModelDeviceSettings.Configuration.StopConditionValue;

                    DateTime sd = _viewModelDeviceSettings.Configuration.StartMeasureDate;
                    DateTime st = _viewModelDeviceSettings.Configuration.StartMeasureTime;
                    // Date and time come from separate pickers and are joined into one value,
                    // dropping milliseconds.
                    settingsData.StartMeasureDate = new DateTime(sd.Year, sd.Month, sd.Day, st.Hour, st.Minute, st.Second);

                    settingsData.TempUnit = _viewModelDeviceSettings.Configuration.TempUnit;
                    settingsData.HumRForRH = _viewModelDeviceSettings.Configuration.HumRForRH;
                    settingsData.HumUnit = (int)_viewModelDeviceSettings.Configuration.HumUnit;
                    settingsData.PresUnit = (int)_viewModelDeviceSettings.Configuration.PresUnit;

                    settingsData.FormulaCombinationSelectedIndex = _viewModelDeviceSettings.Configuration.VmFormulaSettings.FormulaCombinationSelectedIndex;

                    // The count of readings is written only for the "number of values reached"
                    // stop condition, and values of 1 or less are stored as 1. The stop date is
                    // written only for the fixed-date stop condition. Other stop conditions keep
                    // the earlier values.
                    if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.WhenNumberOfValuesIsReached)
                    {
                        if (_viewModelDeviceSettings.Configuration.NumberOfLogs > 1)
                            settingsData.NrOfReadings = _viewModelDeviceSettings.Configuration.NumberOfLogs;
                        else
                            settingsData.NrOfReadings = 1;
                    }
                    else if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.MeasurementUntilFixedDateTime)
                    {
                        DateTime d = _viewModelDeviceSettings.Configuration.StopMeasureDate;
                        DateTime t = _viewModelDeviceSettings.Configuration.StopMeasureTime;
                        settingsData.StopMeasureDate = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second);
                    }

                    // The channel list is rebuilt from the view model in view order. Each
                    // channel's formula settings are merged into its converted ChannelSettings by
                    // channel number.
                    settingsData.Channels.Clear();
                    foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
                    {
                        ChannelSettings cs = PresenterConverter.StoreChannelSettings(vcs);
                        _viewModelDeviceSettings.Configuration.VmFormulaSettings.StoreFormulaSettings(cs, vcs.Number);
                        settingsData.Channels.Add(cs);
                    }

                    // Both intervals are taken from the current picker selections.
                    WriteMeasuringInterval();

                    // store scaling
                    settingsData.ScalingLowValue = _viewModelDeviceSettings.Configuration.ScalingLowValue;
                    settingsData.ScalingHighValue = _viewModelDeviceSettings.Configuration.ScalingHighValue;
                    settingsData.ScaledNumDecimals = _viewModelDeviceSettings.Configuration.ScaledNumDecimals;

                    settingsData.IsSmallCurrentRange = (_viewModelDeviceSettings.Configuration.IsSmallCurrentRange == 0) ? false : true;
                    settingsData.SelectedUnitIndex = _viewModelDeviceSettings.Configuration.SelectedUnit.Ordinal;

                    // A false result from the store shows the localized write error plus a hint to
                    // check the record mode. The device is still read again afterwards.
                    try
                    {
                        if (!_model.StoreConfigurationDataToLogger(settingsData))
                        {
                            string msg = Localize.GetText("ErrorWritingConfigurationData") + "\n" + Localize.GetText("ErrorCheckLoggerRecordMode");
                            Logger.Debug(msg);
                            Application.Current.MainWindow.Cursor = null;
                            MessageBox.Show(msg);
                        }
                    }
                    catch (HAL_LoggerChangedException hlce)
                    {
                        Application.Current.MainWindow.Cursor = null;
                        string msg = string.Format("{0}\n{1}: {2}\n{3}: {4}", Localize.GetText("DeviceChanged"), Localize.GetText("SnActual"),
                            hlce.SerialAct, Localize.GetText("SnOld"), hlce.SerialOld);
                        MessageBox.Show(msg);
                        return;
                    }
                    catch (System.Runtime.InteropServices.COMException e)
                    {
                        // COM errors are logged and shown but not rethrown, so ReadModel still
                        // runs. The code matched in the message adds a hint about the PC time
                        // setting.
                        string msg = Localize.GetText("ErrorWritingConfigurationData");
                        msg = msg + ": " + e.Message;
                        if (msg.Contains("0x800400CA"))
                        {
                            msg += "\r\n->Please check pc-time configuraton";
                        }
                        Logger.Debug(msg);
                        MessageBox.Show(msg);
                    }
                }
                catch (Exception e)
                {
                    string msg = Localize.GetText("ErrorWritingConfigurationData");
                    msg = msg + ": " + e.Message;
                    Logger.Debug(msg);
                    Logger.Debug(e.StackTrace);
                    Application.Current.MainWindow.Cursor = null;
                    MessageBox.Show(msg);
                }
            }
            finally
            {
                // Runs on every path out of the try, including the early return for a changed
                // logger.
                Application.Current.MainWindow.Cursor = null;
            }

            // Reading back refreshes the view from what the device now holds, even after an error
            // was shown. This line is skipped only by the early return for a changed logger.
            ReadModel();
        }

        public void DeviceDisconnected()
        {
        }

        /// <summary>
        /// Stops a running measurement, then reads the device again. A failure clears the cursor
        /// and is logged at debug level, and no message is shown.
        /// </summary>
        public void StopMeasuring()
        {
            try
            {
                Application.Current.MainWindow.Cursor = Cursors.Wait;

                _model.StopMeasuring();

                ReadModel();

                Application.Current.MainWindow.Cursor = null;
            }
            catch (Exception e)
            {
                Application.Current.MainWindow.Cursor = null;
                string msg = Localize.GetText("ErrorDevice");
                Logger.Debug(msg + ": " + e.Message);
            }
        }

        /// <summary>
        /// Starts a measurement, then reads the device again, which also refreshes the start and
        /// stop button states. A failure is logged and shown.
        /// </summary>
        public void StartMeasuring()
        {
            try
            {
                Application.Current.MainWindow.Cursor = Cursors.Wait;

                _model.StartMeasuring();

                ReadModel();

                Application.Current.MainWindow.Cursor = null;
            }
            catch (Exception e)
            {
                Application.Current.MainWindow.Cursor = null;
                string msg = Localize.GetText("ErrorDevice");
                Logger.Debug(msg + ": " + e.Message);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Keeps dependent controls in step with the chosen stop condition. The stop date is active
        /// only for the fixed-date condition on devices that support it, and the count field only
        /// for the "number of values reached" condition.
        /// </summary>
        public void StopCondition_Checked()
        {
            if (_viewModelDeviceSettings.Configuration.StopDateTimeSupportedValue)
            {
                if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.MeasurementUntilFixedDateTime)
                {
                    _viewModelDeviceSettings.Configuration.StopMeasureDateActive = true;
                }
                else
                {
                    _viewModelDeviceSettings.Configuration.StopMeasureDateActive = false;
                }
            }

            if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.WhenNumberOfValuesIsReached)
            {
                _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = true;
            }
            else
            {
                _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = false;
            }
        }

        /// <summary>
        /// A fixed start date enables the start date and, where supported, the stop date option.
        /// Any other start condition disables both. A fixed-date stop condition is then switched to
        /// WhenMemoryIsFull, because it is only offered together with a fixed start.
        /// </summary>
        public void StartCondition_Checked()
        {
            if (_viewModelDeviceSettings.Configuration.StartConditionValue == StartConditionValue.MeasurementAtFixedDateTime)
            {
                _viewModelDeviceSettings.Configuration.StartMeasureDateActive = true;
                if (_viewModelDeviceSettings.Configuration.StopDateTimeSupportedValue == true)
                {
                    _viewModelDeviceSettings.Configuration.StopDateTimeEnabled = true;
                }
            }
            else
            {
                _viewModelDeviceSettings.Configuration.StartMeasureDateActive = false;
                if (_viewModelDeviceSettings.Configuration.StopDateTimeSupportedValue)
                {
                    _viewModelDeviceSettings.Configuration.StopDateTimeEnabled = false;
                    _viewModelDeviceSettings.Configuration.StopMeasureDateActive = false;
                    if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.MeasurementUntilFixedDateTime)
                    {
                        _viewModelDeviceSettings.Configuration.StopConditionValue = StopConditionValue.WhenMemoryIsFull;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the most recently opened formula dialog.
        /// </summary>
        private FormulaDialog formulaDialog;

        /// <summary>
        /// Opens the formula editor on a copy of the formula settings, so Cancel leaves the current
        /// settings unchanged.
        /// </summary>
        private void ShowFormulaDialog()
        {
            int count = 0;
            // Formula entries are matched to channels by position. Each entry is marked available
            // when that channel is active, and it takes over the channel's unit.
            foreach (VMFormulaChannelSettings VMfcs in _viewModelDeviceSettings.Configuration.VmFormulaSettings.VmFormulaChannelSettings)
            {
                VMfcs.IsAvailable = _viewModelDeviceSettings.Configuration.VmChannelSettings[count].Active;

                if (_viewModelDeviceSettings.Configuration.VmChannelSettings.Count > count)
                {
                    VMfcs.FormulaUnit = _viewModelDeviceSettings.Configuration.VmChannelSettings[count].ChannelUnit;
                }

                count++;
            }

            formulaDialog = new FormulaDialog();
            formulaDialog.Owner = Application.Current.MainWindow;
            // The dialog edits this copy. Only an OK result copies the edits back into the view
            // model.
            VMFormulaSettings vmfs = new VMFormulaSettings(_viewModelDeviceSettings.Configuration.VmFormulaSettings);
            formulaDialog.SetDataContext(vmfs);
            bool? showFormulaDialog = formulaDialog.ShowDialog();
            if (showFormulaDialog == true && showFormulaDialog.HasValue)
            {
                _viewModelDeviceSettings.Configuration.VmFormulaSettings.Copy(vmfs);
            }
        }

        /// <summary>
        /// Saves the current configuration as a named template for this device type. An empty
        /// template name does nothing.
        /// </summary>
        public void StoreTemplate()
        {
            string tpl = _viewModelDeviceSettings.Configuration.TemplateValue;
            if (!string.IsNullOrEmpty(tpl))
            {
                // replace with template existing in file:
                LoggerTemplateBase layout = _model.GetLoggerTemplate();
                // The template object comes from the model and is filled from the view model with
                // the same mappings SaveLoggerData uses. The device type comes from the last read.
                layout.Name = tpl;
                layout.DeviceType = settingsData.DeviceType;

                layout.DisplayActive = _viewModelDeviceSettings.Configuration.DisplayActive == 0 ? true : false;
                layout.DisplayActiveTriState = _viewModelDeviceSettings.Configuration.DisplayActiveTriState;
                layout.AlarmLEDActive = _viewModelDeviceSettings.Configuration.AlarmLEDActive == 0 ? true : false;
                layout.OperationLEDActive = _viewModelDeviceSettings.Configuration.OperationLEDActive == 0 ? true : false;

                layout.StartCondition = _viewModelDeviceSettings.Configuration.StartConditionValue;
                layout.StopCondition = _viewModelDeviceSettings.Configuration.StopConditionValue;

                DateTime sd = _viewModelDeviceSettings.Configuration.StartMeasureDate;
                DateTime st = _viewModelDeviceSettings.Configuration.StartMeasureTime;
                layout.StartMeasureDate = new DateTime(sd.Year, sd.Month, sd.Day, st.Hour, st.Minute, st.Second);

                layout.TempUnit = _viewModelDeviceSettings.Configuration.TempUnit;
                layout.HumRForRH = _viewModelDeviceSettings.Configuration.HumRForRH;
                layout.HumidityUnit = (int)_viewModelDeviceSettings.Configuration.HumUnit;
                layout.PressureUnit = (int)_viewModelDeviceSettings.Configuration.PresUnit;

                // Here a count of 0 or less becomes 1, and any positive count is kept.
                if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.WhenNumberOfValuesIsReached)
                {
                    if (_viewModelDeviceSettings.Configuration.NumberOfLogs > 0)
                        layout.NrOfReadings = _viewModelDeviceSettings.Configuration.NumberOfLogs;
                    else
                        layout.NrOfReadings = 1;
                }
                else if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.MeasurementUntilFixedDateTime)
                {
                    DateTime d = _viewModelDeviceSettings.Configuration.StopMeasureDate;
                    DateTime t = _viewModelDeviceSettings.Configuration.StopMeasureTime;
                    layout.StopMeasureDate = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second);
                }

                // Each channel goes through the same conversion as on save, including its formula
                // settings. The needed fields are then copied into a ChannelTemplate.
                layout.Channels.Clear();
                foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
                {
                    ChannelTemplate ct = new ChannelTemplate();
                    // convert view data to logger data
                    ChannelSettings cs = PresenterConverter.StoreChannelSettings(vcs);
                    _viewModelDeviceSettings.Configuration.VmFormulaSettings.StoreFormulaSettings(cs, vcs.Number);
                    ct.Active = cs.Active;
                    ct.ActiveProbeType = cs.ActiveProbeType;
                    ct.LowerThreshold = cs.LowerThreshold;
                    ct.UpperThreshold = cs.UpperThreshold;
                    ct.MaxThreshold = cs.MaxThreshold;
                    ct.MinThreshold = cs.MinThreshold;
                    ct.Name = cs.Name;
                    ct.ProbeType.Clear();
                    ct.ProbeType = cs.ProbeType;
                    ct.IsTemperatureChannel = cs.IsTemperatureChannel;
                    ct.ChannelUnit = cs.ChannelUnit;
                    ct.FormulaIsDefined = cs.FormulaIsDefined;
                    ct.FormulaIsEnabled = cs.FormulaIsEnabled;
                    ct.FormulaOperatorSelectedIndex = cs.FormulaOperatorSelectedIndex;
                    ct.FormulaUnit = cs.FormulaUnit;
                    ct.FormulaValue = cs.FormulaValue;
                    layout.Channels.Add(ct);
                }

                // Intervals are read from the pickers as seconds, the same way
                // WriteMeasuringInterval reads them.
                layout.MeasuringInterval = GetMeasuringInterval();
                layout.MeasInterval = GetMeasInterval();

                // After a successful store, the name list is reloaded with the new template
                // selected. Errors are shown and not rethrown.
                try
                {
                    if (TemplateService.StoreTemplate(layout, tpl, settingsData.DeviceType))
                    {
                        ReadTemplateNames(tpl, settingsData.DeviceType);
                    }
                }
                catch (Exception e)
                {
                    Application.Current.MainWindow.Cursor = null;
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the selected template for this device type and, on success, reloads the list
        /// with the empty entry selected.
        /// </summary>
        public void DeleteTemplate()
        {
            string tpl = _viewModelDeviceSettings.Configuration.TemplateValue;
            if (!string.IsNullOrEmpty(tpl))
            {
                if (TemplateService.DeleteTemplate(tpl, settingsData.DeviceType))
                {
                    ReadTemplateNames("", settingsData.DeviceType);
                }
            }
        }

        /// <summary>
        /// Loads the selected template into the view model, replacing the channels, conditions,
        /// units and intervals. Device name, comments and other device-only fields are not changed.
        /// An empty selection does nothing.
        /// </summary>
        public void TemplateSelectionChanged()
        {
            string tpl = _viewModelDeviceSettings.Configuration.SelectedTemplateValue;

            if (!string.IsNullOrEmpty(tpl))
            {
                LoggerTemplateBase layout = null;
                // A read error is shown, and the layout stays null, so the view model is left as
                // it was.
                try
                {
                    layout = TemplateService.ReadTemplate(tpl, settingsData.DeviceType);
                }
                catch (Exception e)
                {
                    Application.Current.MainWindow.Cursor = null;
                    MessageBox.Show(e.Message);
                }                

                if (layout != null)
                {
                    // A stored true becomes selector index 0, matching ReadModel.
                    _viewModelDeviceSettings.Configuration.DisplayActive = layout.DisplayActive == true ? 0 : 1;
                    _viewModelDeviceSettings.Configuration.DisplayActiveTriState = layout.DisplayActiveTriState;
                    _viewModelDeviceSettings.Configuration.AlarmLEDActive = layout.AlarmLEDActive == true ? 0 : 1;
                    _viewModelDeviceSettings.Configuration.OperationLEDActive = layout.OperationLEDActive == true ? 0 : 1;

                    _viewModelDeviceSettings.Configuration.StartConditionValue = layout.StartCondition;
                    _viewModelDeviceSettings.Configuration.StopConditionValue = layout.StopCondition;

                    _viewModelDeviceSettings.Configuration.StartMeasureDate = layout.StartMeasureDate;
                    _viewModelDeviceSettings.Configuration.StartMeasureTime = layout.StartMeasureDate;
                    _viewModelDeviceSettings.Configuration.TempUnit = layout.TempUnit;
                    _viewModelDeviceSettings.Configuration.HumRForRH = layout.HumRForRH;
                    _viewModelDeviceSettings.Configuration.HumUnit = (HumidityUnit)layout.HumidityUnit;
                    _viewModelDeviceSettings.Configuration.PresUnit = (PressureUnit)layout.PressureUnit;

                    // Channels and formula entries are rebuilt from the template, so their count
                    // follows the template and not the connected device.
                    _viewModelDeviceSettings.Configuration.VmChannelSettings.Clear();
                    _viewModelDeviceSettings.Configuration.VmFormulaSettings.VmFormulaChannelSettings.Clear();

                    if (_viewModelDeviceSettings.Configuration.StopConditionValue == StopConditionValue.WhenNumberOfValuesIsReached)
                    {
                        _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = true;
                        _viewModelDeviceSettings.Configuration.NumberOfLogs = layout.NrOfReadings;
                    }
                    else
                    {
                        _viewModelDeviceSettings.Configuration.NumberOfLogsEnabled = false;
                        _viewModelDeviceSettings.Configuration.NumberOfLogs = 1;
                    }

                    // Channels and formula entries are numbered from 1 in template order.
                    int count = 1;
                    foreach (ChannelTemplate ct in layout.Channels)
                    {
                        VMChannelSettings vcs = new VMChannelSettings();
                        vcs.Number = count;
                        vcs.Active = ct.Active;
                        vcs.Name = ct.Name;
                        vcs.NameText = Localize.GetText("ChannelName");
                        vcs.IsTemperatureChannel = ct.IsTemperatureChannel;
                        vcs.ChannelUnit = ct.ChannelUnit;
                        // Edit controls are hidden only for channels whose unit is the unit_15
                        // text, the same marker ReadModel sets for the internal channel.
                        vcs.ShowAllEditControls = (ct.ChannelUnit != Localize.GetText("unit_15"));

                        vcs.ProbeTypeText = Localize.GetText("ProbeType");
                        int j = 0;
                        // ProbeTypes keeps the real names, and ProbeTypesDisplay is a copy whose
                        // last entry becomes switched_off when there is more than one.
                        ct.ProbeType.ForEach(new Action<string>(a => { vcs.ProbeTypes.Add(a); }));
                        ct.ProbeType.ForEach(new Action<string>(a => { vcs.ProbeTypesDisplay.Add(a); }));
                        if (vcs.ProbeTypesDisplay.Count > 1)
                            vcs.ProbeTypesDisplay[vcs.ProbeTypesDisplay.Count - 1] = Localize.GetText("switched_off");

                        // The loop does not stop at the first match, so with duplicate names the
                        // last matching position is selected. Without a match the index keeps its
                        // default.
                        foreach (string pt in ct.ProbeType)
                        {
                            if (pt == ct.ActiveProbeType)
                                vcs.SelectedProbeTypeIndex = j;
                            j++;
                        }

                        vcs.LowerThreshold = ct.LowerThreshold;
                        vcs.LowerThresholdText = Localize.GetText("LowerThreshold");

                        vcs.UpperThreshold = ct.UpperThreshold;
                        vcs.UpperThresholdText = Localize.GetText("UpperThreshold");

                        // Each formula entry gets the channel's active flag, number, name and
                        // unit, along with the stored formula settings.
                        VMFormulaChannelSettings vfsc = new VMFormulaChannelSettings()
                        {
                            IsAvailable = ct.Active,
                            Number = count,
                            Name = ct.Name,
                            FormulaIsEnabled = ct.FormulaIsEnabled,
                            FormulaOperatorSelectedIndex = ct.FormulaOperatorSelectedIndex,
                            FormulaValue = ct.FormulaValue,
                            FormulaUnit = ct.ChannelUnit
                        };

                        // Threshold limits and decimal places come from the template's stored
                        // minimum, maximum and decimal places.
                        PresenterConverter.SetTresholdMinMaxValues((float)ct.MinThreshold, (float)ct.MaxThreshold, ct.DecimalPlaces, vcs);

                        _viewModelDeviceSettings.Configuration.VmChannelSettings.Add(vcs);
                        _viewModelDeviceSettings.Configuration.VmFormulaSettings.VmFormulaChannelSettings.Add(vfsc);
                        count++;
                    }

                    // The grouping follows the CombineChannels flag from the last device read, not
                    // from the template.
                    if (settingsData.CombineChannels)
                    {
                        _viewModelDeviceSettings.Configuration.RefreshCombinedChannels();
                    }
                    else
                    {
                        _viewModelDeviceSettings.Configuration.RefreshSingleChannels();
                    }

                    _viewModelDeviceSettings.Configuration.StopMeasureDate = layout.StopMeasureDate;
                    _viewModelDeviceSettings.Configuration.StopMeasureTime = layout.StopMeasureDate; // only the time will be displayed on the GUI

                    // The measuring interval is set first. SetMeasuringInterval then rebuilds the
                    // storage interval pickers and selects the template's storage interval.
                    SetMeasInterval(layout.MeasInterval);
                    SetMeasuringInterval(layout.MeasuringInterval);
                }
            }
        }

        /// <summary>
        /// Refreshes the list of connected loggers held by the service.
        /// </summary>
        public void RefreshConnectedDevicesList()
        {
            _connectedLoggersService.Refresh();
        }

        /// <summary>
        /// The password flag is cleared before the connection is made, so reading a newly connected
        /// protected logger prompts again.
        /// </summary>
        public void Connection(VMInfoLogger vm)
        {
            IsPasswordCorrect = false;
            _connectedLoggersService.Connection(vm);
        }

        /// <summary>
        /// Switches every channel between temperature units. Index 0 selects Celsius and index 1
        /// Fahrenheit, which also sets TemperatureIsC. Other index values only clear
        /// TemperatureIsC.
        /// </summary>
        public void RecalculateTemperatureLimits(int checkedIndex)
        {
            foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
            {
                if (checkedIndex == 0)
                    vcs.TemperatureIsC = true;
                else
                    vcs.TemperatureIsC = false;

                // The unit checks below run one after another, so a channel changed by one check
                // can be matched by a later check in the same pass.
                switch (checkedIndex)
                {
                    case 0:
                        if (vcs.ChannelUnit == Localize.GetText("unit_2"))
                        {
                            vcs.MaxThreshold = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(vcs.MaxThreshold);
                            vcs.MinThreshold = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(vcs.MinThreshold);
                            vcs.LowerThreshold = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(vcs.LowerThreshold);
                            vcs.UpperThreshold = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(vcs.UpperThreshold);
                            vcs.ChannelUnit = Localize.GetText("unit_1");
                            vcs.TemperatureIsC = true;
                        }
                        // Channels with the unit_8 text get the Celsius constants for their limits
                        // and the unit_7 text. Channels with the unit_161 text get the other pair
                        // of constants and the unit_160 text.
                        if (vcs.ChannelUnit == Localize.GetText("unit_8"))
                        {
                            vcs.MaxThreshold = VMChannelSettings.MaxThresholdCtd;
                            vcs.MinThreshold = VMChannelSettings.MinThresholdCtd;
                            vcs.ChannelUnit = Localize.GetText("unit_7");
                        }
                        if (vcs.ChannelUnit == Localize.GetText("unit_161"))
                        {
                            vcs.MaxThreshold = VMChannelSettings.MaxThresholdCtw;
                            vcs.MinThreshold = VMChannelSettings.MinThresholdCtw;
                            vcs.ChannelUnit = Localize.GetText("unit_160");
                        }
                        // Channels with the unit_7 text, including those just switched above, have
                        // their thresholds clamped into the new limits.
                        if (vcs.ChannelUnit == Localize.GetText("unit_7"))
                        {
                            vcs.LowerThreshold = PresenterConverter.restrictValueToMinMax(vcs.LowerThreshold, vcs.MinThreshold, vcs.MaxThreshold);
                            vcs.UpperThreshold = PresenterConverter.restrictValueToMinMax(vcs.UpperThreshold, vcs.MinThreshold, vcs.MaxThreshold);
                        }
                        break;
                    case 1:
                        if (vcs.ChannelUnit == Localize.GetText("unit_1"))
                        {
                            vcs.MaxThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(vcs.MaxThreshold);
                            vcs.MinThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(vcs.MinThreshold);
                            vcs.LowerThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(vcs.LowerThreshold);
                            vcs.UpperThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(vcs.UpperThreshold);
                            vcs.ChannelUnit = Localize.GetText("unit_2");
                            vcs.TemperatureIsC = false;
                        }
                        // Switching to Fahrenheit converts the unit_7 Celsius constants to
                        // Fahrenheit. The unit_160 constants are used unchanged.
                        if (vcs.ChannelUnit == Localize.GetText("unit_7"))
                        {
                            vcs.MaxThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(VMChannelSettings.MaxThresholdCtd);
                            vcs.MinThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(VMChannelSettings.MinThresholdCtd);
                            vcs.ChannelUnit = Localize.GetText("unit_8");
                        }
                        if (vcs.ChannelUnit == Localize.GetText("unit_160"))
                        {
                            vcs.MaxThreshold = VMChannelSettings.MaxThresholdCtw;
                            vcs.MinThreshold = VMChannelSettings.MinThresholdCtw;
                            vcs.ChannelUnit = Localize.GetText("unit_161");
                        }
                        break;
                }
            }

            // Formula values follow the same switch. Values with the unit_2 or unit_8 text are
            // converted to Celsius, and values with the unit_1 or unit_7 text to Fahrenheit, and
            // the unit text is changed to match.
            foreach (VMFormulaChannelSettings fcs in _viewModelDeviceSettings.Configuration.VmFormulaSettings.VmFormulaChannelSettings)
            {
                if (checkedIndex == 0)
                {
                    if (fcs.FormulaUnit == Localize.GetText("unit_2"))
                    {
                        fcs.FormulaValue = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(fcs.FormulaValue);
                        fcs.FormulaUnit = Localize.GetText("unit_1");
                    }
                    else if (fcs.FormulaUnit == Localize.GetText("unit_8"))
                    {
                        fcs.FormulaValue = (float)ConvertCelsiusFahrenheit.FahrenheitToCelsius(fcs.FormulaValue);
                        fcs.FormulaUnit = Localize.GetText("unit_7");
                    }
                }
                else if (checkedIndex == 1)
                {
                    if (fcs.FormulaUnit == Localize.GetText("unit_1"))
                    {
                        fcs.FormulaValue = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(fcs.FormulaValue);
                        fcs.FormulaUnit = Localize.GetText("unit_2");
                    }
                    else if (fcs.FormulaUnit == Localize.GetText("unit_7"))
                    {
                        fcs.FormulaValue = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(fcs.FormulaValue);
                        fcs.FormulaUnit = Localize.GetText("unit_8");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the humidity unit of every humidity channel. checkedIndex 0 to 3 chooses the
        /// initializer below. initializeAndReset also includes channels with the unit_220 text and
        /// resets their limits.
        /// </summary>
        public void UpdateHumUnits(int checkedIndex, bool initializeAndReset)
        {
            List<string> humUnits = new List<string>()
            {
                Localize.GetText("unit_3"),
                Localize.GetText("unit_7"),
                Localize.GetText("unit_8"),
                Localize.GetText("unit_129"),
                Localize.GetText("unit_160"),
                Localize.GetText("unit_161")
            };

            // Channels are changed only when the device supports humidity units. Otherwise the
            // else branch just keeps the unit_7 and unit_8 text in line with the temperature unit.
            if (_viewModelDeviceSettings.Configuration.HumUnitSupported == Visibility.Visible)
            {
                foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
                {
                    // A channel is in scope when its unit text is one of the six listed, or when
                    // it shows the unit_220 text and initializeAndReset is set.
                    if (humUnits.Contains(vcs.ChannelUnit) || (vcs.ChannelUnit.Equals(Localize.GetText("unit_220")) && initializeAndReset))
                    {
                        // Index 1 and index 3 each have a Celsius and a Fahrenheit initializer,
                        // chosen from the configured temperature unit. Other index values change
                        // nothing here.
                        switch (checkedIndex)
                        {
                            case 0:
                                vcs.Initialize_PercentRH();
                                break;
                            case 1:
                                if (_viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesCelsius)
                                    vcs.Initialize_td_C();
                                else
                                    vcs.Initialize_td_F();
                                break;
                            case 2:
                                vcs.Initialize_gpm3();
                                break;
                            case 3:
                                if (_viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesCelsius)
                                    vcs.Initialize_C_tw();
                                else
                                    vcs.Initialize_F_tw();
                                break;
                        }

                        // For active channels, the lower threshold is clamped into [Min, Max] and
                        // the upper one into [Lower, Max]. For example, Min 0, Max 100, Lower -5
                        // and Upper 120 become 0 and 100.
                        if (vcs.Active)
                        {
                            if (initializeAndReset)
                                vcs.ResetMinMaxThreshold();

                            // The order matters: with Lower 150 and Upper 90, Lower drops to 100
                            // first, and then Upper is raised to 100.
                            if (vcs.LowerThreshold < vcs.MinThreshold)
                                vcs.LowerThreshold = vcs.MinThreshold;

                            if (vcs.LowerThreshold > vcs.MaxThreshold)
                                vcs.LowerThreshold = vcs.MaxThreshold;

                            if (vcs.UpperThreshold < vcs.LowerThreshold)
                                vcs.UpperThreshold = vcs.LowerThreshold;

                            if (vcs.UpperThreshold > vcs.MaxThreshold)
                                vcs.UpperThreshold = vcs.MaxThreshold;
                        }
                    }
                }
            }
            else
            {
                // Without humidity unit support, only the unit_7 and unit_8 text is swapped to
                // match Celsius or Fahrenheit. Limits are left unchanged.
                foreach (VMChannelSettings vcs in _viewModelDeviceSettings.Configuration.VmChannelSettings)
                {
                    if (vcs.ChannelUnit == Localize.GetText("unit_8") && _viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesCelsius)
                    {
                        vcs.ChannelUnit = Localize.GetText("unit_7");
                    }
                    else if (vcs.ChannelUnit == Localize.GetText("unit_7") && _viewModelDeviceSettings.Configuration.TempUnit == TemperatureUnit.DegreesFahrenheit)
                    {
                        vcs.ChannelUnit = Localize.GetText("unit_8");
                    }
                }
            }
        }

        /// <summary>
        /// Applies the humidity unit that the device reported, without resetting limits.
        /// </summary>
        private void InitializeHumUnits()
        {
            HumidityUnit humUnit = _viewModelDeviceSettings.Configuration.HumUnit;

            // PercentRH maps to 0, Gpm3 to 2 and Tw to 3. Any other value maps to 1.
            if (humUnit == HumidityUnit.PercentRH)
                UpdateHumUnits(0, false);
            else if (humUnit == HumidityUnit.Gpm3)
                UpdateHumUnits(2, false);
            else if (humUnit == HumidityUnit.Tw)
                UpdateHumUnits(3, false);
            else
                UpdateHumUnits(1, false);
        }

        /// <summary>
        /// Passes the check to the model. The password dialog reaches it through the presenter
        /// reference it is given.
        /// </summary>
        public bool IsCorrectPassword(string password)
        {
            return _model.IsCorrectPassword(password);
        }

        /// <summary>
        /// Public entry point that opens the formula editor.
        /// </summary>
        public void EditForumula()
        {
            ShowFormulaDialog();
        }

        public List<string> ValidateUserSettings()
        {
            return new List<string>();
        }

        // read from view
        int GetMeasuringInterval()
        {
            // The selections are indexes into the allowed-value lists built by
            // SetMeasuringInterval, which start at 0, so index n means n units. A negative index,
            // meaning nothing selected, counts as 0.
            int hours = _viewModelDeviceSettings.Configuration.SelectedHour >= 0 ?
                _viewModelDeviceSettings.Configuration.IntervalAllowedHours[_viewModelDeviceSettings.Configuration.SelectedHour] : 0;

            int min = _viewModelDeviceSettings.Configuration.SelectedMinutes >= 0 ?
                _viewModelDeviceSettings.Configuration.IntervalAllowedMinutes[_viewModelDeviceSettings.Configuration.SelectedMinutes] : 0;

            int sec = _viewModelDeviceSettings.Configuration.SelectedSeconds >= 0 ?
                _viewModelDeviceSettings.Configuration.IntervalAllowedSeconds[_viewModelDeviceSettings.Configuration.SelectedSeconds] : 0;

            // For example, 1 h, 2 min and 5 s give 3725 seconds.
            return hours * 60 * 60 + min * 60 + sec;
        }

        /// <summary>
        /// The measuring interval pickers hold plain values, not indexes, so they are combined into
        /// seconds directly.
        /// </summary>
        int GetMeasInterval()
        {
            int hours = _viewModelDeviceSettings.Configuration.SelectedMeasIntervalHours;

            int min = _viewModelDeviceSettings.Configuration.SelectedMeasIntervalMinutes;

            int sec = _viewModelDeviceSettings.Configuration.SelectedMeasIntervalSeconds;

            return hours * 60 * 60 + min * 60 + sec;
        }
        // read from view
        private void WriteMeasuringInterval()
        {
            // Both intervals are written into settingsData before it is stored to the device.
            settingsData.MeasuringInterval = GetMeasuringInterval();
            settingsData.MeasInterval = GetMeasInterval();
        }

        /// <summary>
        /// Restores the storage interval pickers from the value last read or stored in
        /// settingsData.
        /// </summary>
        private void ReadMeasuringInterval()
        {
            SetMeasuringInterval(settingsData.MeasuringInterval);
        }

        /// <summary>
        /// Rebuilds the allowed hours, minutes and seconds, then selects the given interval in
        /// seconds. The lists are cleared first, so repeated calls do not grow them.
        /// </summary>
        private void SetMeasuringInterval(int interval)
        {
            _viewModelDeviceSettings.Configuration.IntervalAllowedHours.Clear();
            _viewModelDeviceSettings.Configuration.IntervalAllowedMinutes.Clear();
            _viewModelDeviceSettings.Configuration.IntervalAllowedSeconds.Clear();
            // The hour list runs from 0 to the device maximum in whole hours. A MaxInterval of
            // 86400 gives 0 to 24, which is 25 entries.
            int maxHours = settingsData.MaxInterval / 3600;
            for (int i = 0; i <= maxHours; i++)
            {
                _viewModelDeviceSettings.Configuration.IntervalAllowedHours.Add(i);
            }

            for (int i = 0; i <= 59; i++)
            {
                _viewModelDeviceSettings.Configuration.IntervalAllowedMinutes.Add(i);
            }

            for (int i = 0; i <= 59; i++)
            {
                _viewModelDeviceSettings.Configuration.IntervalAllowedSeconds.Add(i);
            }

            // The seconds picker is shown only when the device's minimum interval is not a whole
            // number of minutes.
            _viewModelDeviceSettings.Configuration.SecondsVisible = settingsData.MinInterval % 60 > 0 ? Visibility.Visible : Visibility.Collapsed;

            // The lists start at 0, so each index equals its value. 5430 s selects 1 h, 30 min and
            // 30 s.
            _viewModelDeviceSettings.Configuration.SelectedHour = interval / 3600;
            _viewModelDeviceSettings.Configuration.SelectedMinutes = (interval / 60) % 60;
            _viewModelDeviceSettings.Configuration.SelectedSeconds = interval % 60;

            // Refreshes the status text, which is based on settingsData, not on this interval.
            SetStatusInterval();
        }

        /// <summary>
        /// When the measuring interval changes, the storage interval pickers are set to the same
        /// number of seconds. 90 s selects 0 h, 1 min and 30 s.
        /// </summary>
        public void OnMeasIntervalChanged()
        {
            int measIntervalSec = _viewModelDeviceSettings.Configuration.SelectedMeasIntervalHours * 3600 
                                + _viewModelDeviceSettings.Configuration.SelectedMeasIntervalMinutes * 60 
                                + _viewModelDeviceSettings.Configuration.SelectedMeasIntervalSeconds;
            SetMeasuringInterval(measIntervalSec);
        }

        /// <summary>
        /// Splits seconds into the measuring interval pickers, the same way SetMeasuringInterval
        /// does: 3725 becomes 1, 2 and 5.
        /// </summary>
        private void SetMeasInterval(int interval)
        {

            _viewModelDeviceSettings.Configuration.SelectedMeasIntervalHours   = interval / 3600;
            _viewModelDeviceSettings.Configuration.SelectedMeasIntervalMinutes = (interval / 60) % 60;
            _viewModelDeviceSettings.Configuration.SelectedMeasIntervalSeconds = interval % 60;

        }

        /// <summary>
        /// Loads both pickers from settingsData, with the measuring interval first.
        /// </summary>
        private void SetMeasuringIntervals()
        {
            SetMeasInterval(settingsData.MeasInterval);
            SetMeasuringInterval(settingsData.MeasuringInterval);
        }

        private void ReadModelFake()
        {
        }

        /// <summary>
        /// Reloads the template names for a device type, with an empty entry at the top, and
        /// selects actTemplate. Errors are shown and the list stays as far as it got.
        /// </summary>
        protected void ReadTemplateNames(string actTemplate, string deviceType)
        {
            try
            {
                List<string> tplNames = TemplateService.ReadTemplateNames(deviceType);

                _viewModelDeviceSettings.Configuration.Templates.Clear();
                // The leading empty entry lets "no template" be selected. Passing "" as
                // actTemplate selects it.
                _viewModelDeviceSettings.Configuration.Templates.Add("");
                foreach (string tpl in tplNames)
                {
                    _viewModelDeviceSettings.Configuration.Templates.Add(tpl);
                }
                // Selecting a template here changes SelectedTemplateValue, which is the same value
                // TemplateSelectionChanged reads.
                _viewModelDeviceSettings.Configuration.SelectedTemplateValue = actTemplate;
            }
            catch (Exception e)
            {
                Application.Current.MainWindow.Cursor = null;
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Passes a chosen temperature range to the model. It is used after a battery change when
        /// the exception offers no combined date-and-range callback.
        /// </summary>
        public void SetTempRange(string tempRange)
        {
            _model.SetTempRange(tempRange);
        }

        /// <summary>
        /// Shows or hides the data-recovery progress area on the connection page. It only acts when
        /// the connection view is an ObberaPageConnectDevice.
        /// </summary>
        private void toggleDataRecoveryControlsVisibility(Visibility pVisibility)
        {
            // Any other view type gets no progress indication.
            if (this._viewConnection is ObberaPageConnectDevice)
            {
                // set view's progress bar properties
                ObberaPageConnectDevice tpcd = this._viewConnection as ObberaPageConnectDevice;

                // Hiding also clears the status text. The animation is not stopped, only its
                // container is collapsed.
                if (pVisibility == Visibility.Collapsed)
                {
                    tpcd.GridProgressBarConnection.Visibility = Visibility.Collapsed;
                    tpcd.TextblockProgressBarConnection.Text = "";
                }
                else
                {
                    // set animation of ProgressBar in viewProgressBar
                    DoubleAnimation animation = new DoubleAnimation(0, 100, new Duration(TimeSpan.FromSeconds(15)));
                    // The bar runs from 0 to 100 over 15 seconds, then back again, and repeats for
                    // as long as the area is shown.
                    animation.RepeatBehavior = RepeatBehavior.Forever;
                    animation.AutoReverse = true;
                    // The animation is started through the view's dispatcher at Send priority, so
                    // it runs on that view's thread even when the recovery event comes from
                    // elsewhere.
                    tpcd.Dispatcher.BeginInvoke(DispatcherPriority.Send, new SendOrPostCallback(delegate
                    {
                        tpcd.ProgressBarConnection.BeginAnimation(ProgressBar.ValueProperty, animation);
                    }), null);

                    tpcd.GridProgressBarConnection.Visibility = Visibility.Visible;
                    tpcd.TextblockProgressBarConnection.Text = "Data Recovery...";
                }
            }
            
        }

        /// <summary>
        /// Raised by the connected-loggers service when data recovery starts. It shows the progress
        /// area and logs the event.
        /// </summary>
        protected virtual void DataRecoveryEventHandler(object sender, EventArgs args)
        {
            this.toggleDataRecoveryControlsVisibility(Visibility.Visible);
            this.Logger.Debug("PresenterDeviceSettings: Detected 175/177:_T177Mode.T177_END_FEHLER. Starting DataRecovery ...");
        }
        /// <summary>
        /// Raised by the connected-loggers service when a logger disconnects. If the configuration
        /// view is showing, the page manager switches to the Status category.
        /// </summary>
        protected virtual void LoggerDisconnectedEventHandler(object sender, EventArgs args)
        {
            // This works only when the status frame is an ObberaPageShowStatusFrame, because the
            // PageManager comes from there.
            if(_viewStatusFrame as ObberaPageShowStatusFrame != null)
            {
                PageManager pm = (_viewStatusFrame as ObberaPageShowStatusFrame).PageManager;
                // The configuration view is treated as a UserControl to read its visibility. The
                // category changes only when that view is visible.
                if((_viewConfiguration as UserControl).Visibility == Visibility.Visible)
                { 
                    pm.ShowCategory(CategoryName.Status);
                }
            }
        }
        #endregion
    }
}
