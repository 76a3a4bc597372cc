/*
 * Takes callbacks from the gateway client and the test manager and applies them to the diagnostic
 * form's controls. Each wrapper method checks InvokeRequired. When called off the UI thread, it
 * posts itself back to the form with BeginInvoke and returns without waiting. On the UI thread it
 * calls a worker method that does the actual updates. The workers share form fields: parsing holds
 * back button and label changes, dataReceivedFlag gates saving, and the stored updateSet and
 * scState feed the full data update. Many properties are written only when they differ from the
 * target value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using GrayIris.Utilities;

using GatewayClient;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace GatewayDiagnostic
{
  public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form
  {
    /// <summary>
    /// Puts the form into its disconnected look: it disables the controls, hides the error widgets
    /// and turns the indicators red. It then starts the client and shows StartClient's boolean
    /// result on the started LED. The status labels are reset to placeholders after that call and
    /// keep them until UpdateControls writes real states.
    /// </summary>
    private void ad()
    {
      EnableControls(false);

      if (LiveDataGroupBox.Enabled)
        LiveDataGroupBox.Enabled = false;

      if (ErrorCauseLabel.Visible)
        ErrorCauseLabel.Visible = false;

      if (ClearErrorsButton.Visible)
        ClearErrorsButton.Visible = false;

      if (ClientStartedLED.OnColor != System.Drawing.Color.Red)
        ClientStartedLED.OnColor = System.Drawing.Color.Red;

      if (CommunicationBar.BarColor != System.Drawing.Color.Red)
        CommunicationBar.BarColor = System.Drawing.Color.Red;

      if (ScanControllerStatusLabel.ForeColor != System.Drawing.Color.Maroon)
        ScanControllerStatusLabel.ForeColor = System.Drawing.Color.Maroon;

      ClientStartedLED.Value = client.StartClient();
      ScanControllerStatusLabel.Text = "Not Connected";
      SGCUStatusLabel.Text = "---";
      RCUStatusLabel.Text = "---";
      FCUStatusLabel.Text = "---";
      NECUStatusLabel.Text = "---";
    }

    private static int fileCounter = 0;
    /// <summary>
    /// Sets the error-test buttons and LED from the state, then timestamps the description. The
    /// line is appended to sct_log.txt beside the executable and then to the on-screen log. Every
    /// exception is swallowed, so a failed file write also skips the on-screen append without any
    /// message.
    /// </summary>
    private void AppendSCTLog(GatewayClient.TestManager.ErrorTestState state, string description)
    {
      try
      {
        // Run is enabled only while no test is active, and Stop and the LED take the opposite
        // value, so exactly one of the two buttons is enabled at a time.
        RunErrorTestButton.Enabled = state == GatewayClient.TestManager.ErrorTestState._NotActive;
        StopErrorTestButton.Enabled = state != GatewayClient.TestManager.ErrorTestState._NotActive;
        ErrorTestLED.Value = (state != GatewayClient.TestManager.ErrorTestState._NotActive);

        string outputString = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " >> " + description + "\n";
        // The second argument opens the file in append mode, so the log grows across sessions. The
        // writer is closed after each line, so the file is not held open between calls.
        StreamWriter sw = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + "\\sct_log.txt", true);
        sw.Write(outputString);
        sw.Close();

        // The on-screen log is cleared once it passes 10000 characters, before the new line is
        // added. It then holds only recent text, while the file keeps everything.
        if (ErrorTestLiveLog.Text.Length > 10000)
          ErrorTestLiveLog.Clear();
        ErrorTestLiveLog.AppendText(outputString);
        // Selecting past the end of the text moves the caret to the end, so ScrollToCaret brings
        // the newest line into view.
        ErrorTestLiveLog.Select(ErrorTestLiveLog.Text.Length + 1, 2);
        ErrorTestLiveLog.ScrollToCaret();
      }
      catch (Exception)
      {
      }
    }


    /// <summary>
    /// Reflects the repeated map-run state in the run buttons, LED and counters. The error-test
    /// group is usable only while no repeat run is active. The success and error states only add to
    /// the counters and leave the buttons as they are. For example, _Active followed by two
    /// _MapSuccess and one _MapError shows 3 runs and 1 failure.
    /// </summary>
    private void RepeatScanControl(GatewayClient.TestManager.MapRepeatState state)
    {
      ErrorTestGroupBox.Enabled = state == GatewayClient.TestManager.MapRepeatState._NotActive;

      switch (state)
      {
        // Starting a run resets both counters to zero. This state also locks the run buttons and
        // lights the LED.
        case GatewayClient.TestManager.MapRepeatState._Active:
          RepeatMapRunButton.Enabled = false;
          MapRunListButton.Enabled = false;
          RepeatMapStopButton.Enabled = true;
          ManualSCDNumTimesRunEdit.Value = 0;
          ManualSCDNumFailuresEdit.Value = 0;
          RepeatMapRunLED.Value = true;
          break;

        case GatewayClient.TestManager.MapRepeatState._NotActive:
          RepeatMapRunButton.Enabled = true;
          MapRunListButton.Enabled = true;
          RepeatMapStopButton.Enabled = false;
          RepeatMapRunLED.Value = false;
          break;

        // A run that ends without an error counts as a run but not as a failure.
        case GatewayClient.TestManager.MapRepeatState._MapSuccess:
          ManualSCDNumTimesRunEdit.Value += 1;
          break;

        case GatewayClient.TestManager.MapRepeatState._MapError:
          ManualSCDNumTimesRunEdit.Value += 1;
          ManualSCDNumFailuresEdit.Value += 1;
          break;
      }
    }

    /// <summary>
    /// Each delegate matches its wrapper's signature, so the wrapper can post itself with the same
    /// arguments.
    /// </summary>
    delegate void EnableSCTDisplayProc(object sender, bool enable);
    /// <summary>
    /// Callable from any thread. Off the UI thread it queues itself with BeginInvoke and returns at
    /// once; on the UI thread it applies the change directly. The sender is only passed along and
    /// is not used.
    /// </summary>
    private void EnableSCTDisplayWrapper(object sender, bool enable)
    {
      if (this.InvokeRequired)
      {
        EnableSCTDisplayProc d = new EnableSCTDisplayProc(EnableSCTDisplayWrapper);
        this.BeginInvoke(d, new object[] { sender, enable });
      }
      else
      {
        EnableSCTDisplay(enable);
      }
    }

    /// <summary>
    /// Gives every SCT group box the same enabled state, writing each one only when it differs.
    /// </summary>
    private void EnableSCTDisplay(bool enable)
    {
      if (SCTADCGroupBox.Enabled != enable) SCTADCGroupBox.Enabled = enable;
      if (SCTFiberPassThruGroupBox.Enabled != enable) SCTFiberPassThruGroupBox.Enabled = enable;
      if (SCTDACGroupBox.Enabled != enable) SCTDACGroupBox.Enabled = enable;
      if (SCTStripDacGroupBox.Enabled != enable) SCTStripDacGroupBox.Enabled = enable;
      if (SCTFiberPassThruGroupBox.Enabled != enable) SCTFiberPassThruGroupBox.Enabled = enable;
      if (SCTPowerGroupBox.Enabled != enable) SCTPowerGroupBox.Enabled = enable;
      if (SCTLoopbackGroupBox.Enabled != enable) SCTLoopbackGroupBox.Enabled = enable;
      if (SCTCalibrationGroupBox.Enabled != enable) SCTCalibrationGroupBox.Enabled = enable;
    }

    delegate void AppendSCTStatusProc(object sender, bool error, short errorCode);
    private void AppendSCTStatusWrapper(object sender, bool error, short errorCode)
    {
      if (this.InvokeRequired)
      {
        AppendSCTStatusProc d = new AppendSCTStatusProc(AppendSCTStatusWrapper);
        this.BeginInvoke(d, new object[] { sender, error, errorCode });
      }
      else
      {
        AppendSCTStatus(error, errorCode);
      }
    }

    /// <summary>
    /// Counts each status message. An error also adds to the error count, stores the code, turns
    /// the status LED off, and zeroes and disables the error and timeslice fields. A good message
    /// turns the LED on and re-enables those two fields, but their values stay at 0 until something
    /// else writes them.
    /// </summary>
    private void AppendSCTStatus(bool error, short errorCode)
    {
      SCTStatusMessagesSentEdit.Value += 1.0;
      if (error)
      {
        SCTErrorsEdit.Value += 1.0;
        // The stored double is cast to short so it can be compared with the incoming code type.
        if ((short)SCTLastErrorEdit.Value != errorCode) SCTLastErrorEdit.Value = errorCode;
        if (SCTStatusLED.Value) SCTStatusLED.Value = false;
        if (SCTErrorEdit.Enabled)
        {
          SCTErrorEdit.Value = 0.0;
          SCTErrorEdit.Enabled = false;
          SCTTimesliceEdit.Value = 0.0;
          SCTTimesliceEdit.Enabled = false;
        }
      }
      else
      {
        if (!SCTStatusLED.Value) SCTStatusLED.Value = true;
        if (!SCTErrorEdit.Enabled)
        {
          SCTErrorEdit.Enabled = true;
          SCTTimesliceEdit.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Shows the numeric errorCode member in a modal error box owned by the form.
    /// </summary>
    private void ShowErrorMessageBox(GatewayClient.SCT.SCTErrorCode errorCode)
    {
      MessageBox.Show(this, "Error Code: " + errorCode.errorCode.ToString(), "Message Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    delegate void EnableScanControlButtonsProc(object sender, bool enable);
    private void EnableScanControlButtonsWrapper(object sender, bool enable)
    {
      if (this.InvokeRequired)
      {
        EnableScanControlButtonsProc d = new EnableScanControlButtonsProc(EnableScanControlButtonsWrapper);
        this.BeginInvoke(d, new object[] { sender, enable });
      }
      else
      {
        EnableScanControlButtons(enable);
      }
    }

    /// <summary>
    /// Prepare and Start are always given the same enabled value here, unlike UpdateControls, which
    /// sets them from separate states.
    /// </summary>
    private void EnableScanControlButtons(bool enable)
    {
      if (PrepareButton.Enabled != enable)
        PrepareButton.Enabled = enable;
      if (StartButton.Enabled != enable) StartButton.Enabled = enable;
    }

    delegate void UpdateBDSDataControlsProc(object sender, FullUpdateSetManaged updateSet);
    private void UpdateBeamSetDataControlsInvoke(object sender, FullUpdateSetManaged updateSet)
    { // pass through...
      if (this.InvokeRequired)
      {
        UpdateBDSDataControlsProc d = new UpdateBDSDataControlsProc(UpdateBeamSetDataControlsInvoke);
        this.BeginInvoke(d, new object[] { sender, updateSet });
      }
      else
      {
        UpdateBeamSetDataControls(updateSet);
      }
    }

    /// <summary>
    /// Shows the update's beamlineId and adds one to the BDS update counter. It also re-enables the
    /// live-data group, which ad disables, once data arrives.
    /// </summary>
    private void UpdateBeamSetDataControls(FullUpdateSetManaged updateSet)
    {
      this.CurrentRoomSelectedLabel.Text = updateSet.beamlineId.ToString();
      this.BDSUpdateEdit.Value += 1;
      if (!LiveDataGroupBox.Enabled)
        LiveDataGroupBox.Enabled = true;
    }
    /// <summary>
    /// Marshals the same way and with the same delegate type as UpdateBeamSetDataControlsInvoke. It
    /// routes to UpdatePlotControls, which counts into UpdateEdit instead of BDSUpdateEdit.
    /// </summary>
    private void UpdateDataControlsInvoke(object sender, FullUpdateSetManaged updateSet)
    { // pass through...
      if (this.InvokeRequired)
      {
        UpdateBDSDataControlsProc d = new UpdateBDSDataControlsProc(UpdateDataControlsInvoke);
        this.BeginInvoke(d, new object[] { sender, updateSet });
      }
      else
      {
        UpdatePlotControls(updateSet);
      }
    }

    private void UpdatePlotControls(FullUpdateSetManaged updateSet)
    {
      this.CurrentRoomSelectedLabel.Text = updateSet.beamlineId.ToString();
      this.UpdateEdit.Value += 1;
      if (!LiveDataGroupBox.Enabled)
        LiveDataGroupBox.Enabled = true;
    }

    delegate void SetErrorCauseProc(object sender, RpcClient.FailureCause cause);
    /// <summary>
    /// On the UI thread, shows the failure cause text and the clear-errors button. A description
    /// containing "Map" (case-sensitive) also blanks the map-loaded label.
    /// </summary>
    private void SetErrorCauseInvoke(object sender, RpcClient.FailureCause cause)
    { // pass through...
      if (this.InvokeRequired)
      {
        SetErrorCauseProc d = new SetErrorCauseProc(SetErrorCauseInvoke);
        this.BeginInvoke(d, new object[] { sender, cause });
      }
      else
      {
        ErrorCauseLabel.Visible = true;
        ClearErrorsButton.Visible = true;
        ErrorCauseLabel.Text = "SC Error Cause : \n" + cause.description;
        if (cause.description.Contains("Map"))
          MapLoadedLabel.Text = "";
      }
    }

    /// <summary>
    /// PlotCallback carries only y values; PlotXYCallback carries both axes.
    /// </summary>
    delegate void PlotCallback(object sender, double[] yVals);
    delegate void PlotXYCallback(object sender, double[] xVals, double[] yVals);

    private void PlotCommandVWrapper(object sender, double[] xVals, double[] yVals)
    {
      if (this.InvokeRequired)
      {
        PlotXYCallback d = new PlotXYCallback(PlotCommandVWrapper);
        this.BeginInvoke(d, new object[] { sender, xVals, yVals });
      }
      else
      {
        PlotCommandVInvoke(xVals, yVals);
      }
    }

    private void PlotCommandVInvoke(double[] xVals, double[] yVals)
    {
      XYCommandPlot.PlotXY(xVals, yVals);
    }

    /// <summary>
    /// This wrapper, unlike the others here, guards BeginInvoke. An exception from posting, for
    /// example when the form has no window handle, goes to debug output instead of reaching the
    /// caller.
    /// </summary>
    private void PlotCommandYAtZeroWrapper(object sender, double[] yVals)
    {
      if (this.InvokeRequired)
      {
        PlotCallback d = new PlotCallback(PlotCommandYAtZeroWrapper);
        try
        {
          this.BeginInvoke(d, new object[] { sender, yVals });
        }
        catch (Exception exc)
        {
          Debug.WriteLine(exc.ToString());
        }
      }
      else
      {
        PlotCommandYAtZeroInvoke(yVals);
      }
    }

    /// <summary>
    /// Draws on the first visible plot tagged "CMD" and stops there; if no plot matches, nothing is
    /// drawn. The x values come from the form's xVals member, not from the caller.
    /// </summary>
    private void PlotCommandYAtZeroInvoke(double[] yVals)
    {
      for (int i = 0; i < DataGraph.Plots.Count; i++)
      {
        if (DataGraph.Plots[i].Visible && (string)DataGraph.Plots[i].Tag == "CMD")
        {
          DataGraph.Plots[i].PlotXY(xVals, yVals);
          return;
        }
      }
    }

    private void PlotReadbackVWrapper(object sender, double[] xVals, double[] yVals)
    {
      if (this.InvokeRequired)
      {
        PlotXYCallback d = new PlotXYCallback(PlotReadbackVWrapper);
        this.BeginInvoke(d, new object[] { sender, xVals, yVals });
      }
      else
      {
        PlotReadbackVInvoke(xVals, yVals);
      }
    }

    private void PlotReadbackVInvoke(double[] xVals, double[] yVals)
    {
      XYReadbackPlot.PlotXY(xVals, yVals);
    }

    private void PlotReadbackYAtZeroWrapper(object sender, double[] yVals)
    {
      if (this.InvokeRequired)
      {
        PlotCallback d = new PlotCallback(PlotReadbackYAtZeroWrapper);
        this.BeginInvoke(d, new object[] { sender, yVals });
      }
      else
      {
        PlotReadbackYAtZeroInvoke(yVals);
      }
    }

    /// <summary>
    /// Uses the same search as PlotCommandYAtZeroInvoke but looks for the first visible plot tagged
    /// "RDBK".
    /// </summary>
    private void PlotReadbackYAtZeroInvoke(double[] yVals)
    {
      for (int i = 0; i < DataGraph.Plots.Count; i++)
      {
        if (DataGraph.Plots[i].Visible && (string)DataGraph.Plots[i].Tag == "RDBK")
        {
          DataGraph.Plots[i].PlotXY(xVals, yVals);
          return;
        }
      }
    }

    delegate void RoomPlotProc(object sender, GatewayClient.DatabaseEntry[] dataEntries);
    /// <summary>
    /// On the UI thread only the first entry's beamlineId is used. The array needs at least one
    /// entry, because an empty array throws IndexOutOfRangeException inside the posted call.
    /// </summary>
    private void BeamProfilePlotInvoke(object sender, GatewayClient.DatabaseEntry[] dataEntries)
    {
      if (this.InvokeRequired)
      {
        RoomPlotProc d = new RoomPlotProc(BeamProfilePlotInvoke);
        this.BeginInvoke(d, new object[] { sender, dataEntries });
      }
      else
      {
        this.CurrentRoomSelectedLabel.Text = dataEntries[0].beamlineId.ToString();
      }
    }

    delegate void UpdateControlsProc(object sender, uint responseTime, RpcClient.ScanningControllerStatus status);
    private void UpdateCallbackInvoke(object sender, uint responseTime, RpcClient.ScanningControllerStatus status)
    { // pass through...
      if (this.InvokeRequired)
      {
        UpdateControlsProc d = new UpdateControlsProc(UpdateCallbackInvoke);
        this.BeginInvoke(d, new object[] { sender, responseTime, status });
      }
      else
      {
        UpdateControls(responseTime, status);
      }
    }

    /// <summary>
    /// Applies one scan-controller status to the form. The button states follow the reported state:
    /// Prepare in IDLE, Start in LAYER_PREPARED, and Cancel in any of the three layer states. While
    /// parsing is set, these buttons are left alone, the controls are disabled and the state label
    /// keeps its text, but the indicators and sub-controller labels still update.
    /// </summary>
    private void UpdateControls(uint responseTime, RpcClient.ScanningControllerStatus status)
    {
      // The bar moves once for each status received, so it shows that polling is alive.
      CommunicationBar.Oscillate(1);

      if (PrepareButton.Enabled != (status.state == RpcClient.ScanControllerState.IDLE)
         && !parsing)
        PrepareButton.Enabled = status.state == RpcClient.ScanControllerState.IDLE;

      if (StartButton.Enabled != (status.state == RpcClient.ScanControllerState.LAYER_PREPARED)
          && !parsing)
        StartButton.Enabled = status.state == RpcClient.ScanControllerState.LAYER_PREPARED;

      if (CancelButton.Enabled != (status.state == RpcClient.ScanControllerState.LAYER_PREPARED ||
                                   status.state == RpcClient.ScanControllerState.PERFORMING_LAYER ||
                                   status.state == RpcClient.ScanControllerState.PREPARING_LAYER) && !parsing)
        CancelButton.Enabled = (status.state == RpcClient.ScanControllerState.LAYER_PREPARED ||
                                status.state == RpcClient.ScanControllerState.PERFORMING_LAYER ||
                                status.state == RpcClient.ScanControllerState.PREPARING_LAYER);

      // Any layer activity clears dataReceivedFlag, so Save stays disabled until the flag is set
      // again and the controller reports IDLE or SC_ERROR. For example, PERFORMING_LAYER clears
      // the flag, and a later IDLE with the flag still false keeps Save disabled.
      if ((status.state == RpcClient.ScanControllerState.LAYER_PREPARED ||
          status.state == RpcClient.ScanControllerState.PREPARING_LAYER ||
          status.state == RpcClient.ScanControllerState.PERFORMING_LAYER))
        dataReceivedFlag = false;

      SaveDataButton.Enabled = dataReceivedFlag && (status.state == RpcClient.ScanControllerState.IDLE
                                || status.state == RpcClient.ScanControllerState.SC_ERROR);
      if (parsing)
        EnableControls(false);

      // Receiving any status marks the client as started and turns the LED lime and the bar light
      // blue, undoing the red colors that ad sets.
      ResponseTimeEdit.Value = responseTime;
      if (!ClientStartedLED.Value)
        ClientStartedLED.Value = true;

      if (ClientStartedLED.OnColor != System.Drawing.Color.Lime)
        ClientStartedLED.OnColor = System.Drawing.Color.Lime;

      if (CommunicationBar.BarColor != System.Drawing.Color.LightBlue)
        CommunicationBar.BarColor = System.Drawing.Color.LightBlue;

      // The failure cause is requested again on every status that reports SC_ERROR, not only on
      // entering it.
      if (status.state == RpcClient.ScanControllerState.SC_ERROR)
      {
        client.GetFailureCause();

        if (!ErrorLED.Value || ErrorLED.OnColor != System.Drawing.Color.Red)
        {
          ErrorLED.OnColor = System.Drawing.Color.Red;
          ErrorLED.Value = true;
        }
        if (!ClearErrorsButton.Visible)
          ClearErrorsButton.Visible = true;
        if (ScanControllerStatusLabel.ForeColor != System.Drawing.Color.Maroon)
          ScanControllerStatusLabel.ForeColor = System.Drawing.Color.Maroon;
      }
      else
      {
        // Leaving SC_ERROR resets errorBoxShown and hides the error LED, the clear button and the
        // cause label.
        errorBoxShown = false;

        if (ErrorLED.Value)
          ErrorLED.Value = false;
        if (ClearErrorsButton.Visible)
          ClearErrorsButton.Visible = false;
        if (ErrorCauseLabel.Visible)
        {
          ErrorCauseLabel.Visible = false;
          ClearErrorsButton.Visible = false;
        }
        if (ScanControllerStatusLabel.ForeColor != System.Drawing.Color.Yellow)
          ScanControllerStatusLabel.ForeColor = System.Drawing.Color.Yellow;
      }

      if (!parsing)
        ScanControllerStatusLabel.Text = status.state.ToString();
      SGCUStatusLabel.Text = status.controllerStates.scguState.ToString();
      RCUStatusLabel.Text = status.controllerStates.rcuState.ToString();
      FCUStatusLabel.Text = status.controllerStates.fcuState.ToString();
      NECUStatusLabel.Text = status.controllerStates.necuState.ToString();
      FunctionalStateLabel.Text = status.functionalState.ToString();
      OPStateLabel.Text = status.operationalState.ToString();
      ABDStateLabel.Text = status.abnormalBeamDetectedState.ToString();

      // The RCU and FCU panels are enabled only while their controllers report a state other than
      // _NotActive.
      if (status.controllerStates.rcuState == RpcClient.PTCControllerState._NotActive)
      {
        if (RCUContainer.Enabled)
          RCUContainer.Enabled = false;
      }
      else
      {
        if (!RCUContainer.Enabled)
          RCUContainer.Enabled = true;
      }
      if (status.controllerStates.fcuState == RpcClient.PTCControllerState._NotActive)
      {
        if (FCUContainer.Enabled)
          FCUContainer.Enabled = false;
      }
      else
      {
        if (!FCUContainer.Enabled)
          FCUContainer.Enabled = true;
      }
    }


    delegate void FullUpdateCallbackProc(object sender, uint responseTime, RpcClient.ScanningControllerStatus status);
    private void FullUpdateCallbackInvoke(object sender, uint responseTime, RpcClient.ScanningControllerStatus status)
    { // pass through...
      if (this.InvokeRequired)
      {
        FullUpdateCallbackProc d = new FullUpdateCallbackProc(FullUpdateCallbackInvoke);
        this.BeginInvoke(d, new object[] { sender, responseTime, status });
      }
      else
      {
        FullUpdateCallback(responseTime, status);
      }
    }

    /// <summary>
    /// Fills the command and readback fields from the form's stored updateSet, not from the
    /// arguments. The status only decides which FCU and NECU controls are enabled, and responseTime
    /// is not read.
    /// </summary>
    private void FullUpdateCallback(uint responseTime, RpcClient.ScanningControllerStatus status)
    {
      sgcu_beam_current_command_edit.Value = updateSet.targets.beamCurrent;
      sgcu_xsmps_current_command_edit.Value = updateSet.targets.currentX;
      sgcu_ysmps_current_command_edit.Value = updateSet.targets.currentY;
      sgcu_dose_command_edit.Value = updateSet.targets.dose;

      sgcu_beam_current_readback_edit.Value = updateSet.beamProfile.beamCurrent;
      sgcu_xsmps_current_readback_edit.Value = updateSet.smps.primaryCurrentX;
      sgcu_ysmps_current_readback_edit.Value = updateSet.smps.primaryCurrentY;
      sgcu_xsmps_voltage_readback_edit.Value = updateSet.smps.primaryVoltageX;
      sgcu_ysmps_voltage_readback_edit.Value = updateSet.smps.primaryVoltageY;
      sgcu_dose_readback_edit.Value = updateSet.dose.primaryDose;
      sgcu_dose_rate_readback_edit.Value = updateSet.dose.primaryDoseRate;

      rcu_xsmps_current_readback_edit.Value = updateSet.smps.redundantCurrentX;
      rcu_ysmps_current_readback_edit.Value = updateSet.smps.redundantCurrentY;
      rcu_xsmps_voltage_readback_edit.Value = updateSet.smps.redundantVoltageX;
      rcu_ysmps_voltage_readback_edit.Value = updateSet.smps.redundantVoltageY;
      rcu_fieldx_readback_edit.Value = updateSet.beamProfile.FieldX;
      rcu_fieldy_readback_edit.Value = updateSet.beamProfile.FieldY;
      rcu_dose_readback_edit.Value = updateSet.dose.redundantDose;
      rcu_dose_rate_readback_edit.Value = updateSet.dose.redundantDoseRate;

      fcu_doserate_readback_edit.Value = updateSet.axisData.xDoseRate;
      fcu_xdose_readback_edit.Value = updateSet.axisData.xDose;
      fcu_ydose_readback_edit.Value = updateSet.axisData.yDose;
      fcu_xposition_readback_edit.Value = updateSet.axisData.xPosition;
      fcu_yposition_readback_edit.Value = updateSet.axisData.yPosition;
      fcu_xwidth_readback_edit.Value = updateSet.axisData.xWidth;
      fcu_ywidth_readback_edit.Value = updateSet.axisData.yWidth;

      // When controllerStates is null, the FCU and NECU controls keep their current enabled state.
      if (status.controllerStates != null)
      {
        EnableFCUControls(status.controllerStates.fcuState != RpcClient.PTCControllerState._NotActive);
        EnableNECUControls(status.controllerStates.necuState != RpcClient.PTCControllerState._NotActive);
      }

      double[] xVals;
      if (updateSet.axisData.xChannels != null)
      {
        // A value of -1 on either axis counts as no position, so the position graph is cleared
        // instead of plotted.
        if (updateSet.axisData.xPosition != -1f && updateSet.axisData.yPosition != -1f)
        {
          PositionGraphFCU.PlotXY(updateSet.axisData.xPosition, updateSet.axisData.yPosition);
        }
        else
        {
          PositionGraphFCU.ClearData();
        }

        // The channel profiles are plotted against indexes 0 to 31, reading the first 32 entries
        // of each channel array; a shorter array throws. The same index array serves both axis
        // graphs.
        xVals = new double[32];
        for (int i = 0; i < xVals.Length; i++) xVals[i] = i;
        double[] yVals = new double[32];
        for (int i = 0; i < xVals.Length; i++) yVals[i] = updateSet.axisData.xChannels[i];
        XAxisGraphFCU.PlotXY(xVals, yVals);
        for (int i = 0; i < xVals.Length; i++) yVals[i] = updateSet.axisData.yChannels[i];
        YAxisGraphFCU.PlotXY(xVals, yVals);
      }


      // NECU data are shown only when its x channels exist and dataAvailable reports them
      // available. Otherwise the NECU graphs and fields keep their earlier contents.
      if (updateSet.nozzleEntranceData.nozzleEntranceElementData.xChannels != null && updateSet.nozzleEntranceData.dataAvailable == ScanningControllerBeamDataAtNozzleEntranceAvailable_m.SC_BEAM_DATA_AT_NOZZLE_ENTRANCE_AVAILABLE_m)
      {
        if (updateSet.nozzleEntranceData.nozzleEntranceElementData.xPosition != -1f && updateSet.nozzleEntranceData.nozzleEntranceElementData.yPosition != -1f)
        {
          PositionGraphNECU.PlotXY(updateSet.nozzleEntranceData.nozzleEntranceElementData.xPosition, updateSet.nozzleEntranceData.nozzleEntranceElementData.yPosition);
        }
        else
        {
          PositionGraphNECU.ClearData();
        }

        xVals = new double[32];
        for (int i = 0; i < xVals.Length; i++) xVals[i] = i;
        double[] yVals = new double[32];
        for (int i = 0; i < xVals.Length; i++) yVals[i] = updateSet.nozzleEntranceData.nozzleEntranceElementData.xChannels[i];
        XAxisGraphNECU.PlotXY(xVals, yVals);
        for (int i = 0; i < xVals.Length; i++) yVals[i] = updateSet.nozzleEntranceData.nozzleEntranceElementData.yChannels[i];
        YAxisGraphNECU.PlotXY(xVals, yVals);

        necu_xdose_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.xDose;
        necu_ydose_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.yDose;
        necu_xposition_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.xPosition;
        necu_yposition_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.yPosition;
        necu_xwidth_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.xWidth;
        necu_ywidth_readback_edit.Value = updateSet.nozzleEntranceData.nozzleEntranceElementData.yWidth;
      }

      // The XY trace of primary X and Y currents is shown only while scState is PERFORMING_LAYER
      // and xyPlotMode is on; otherwise it is hidden.
      if (scState == RpcClient.ScanControllerState.PERFORMING_LAYER &&
          xyPlotMode)
      {
        if (!XYUpdatePlot.Visible) XYUpdatePlot.Visible = true;
        XYUpdatePlot.PlotXY(updateSet.smps.primaryCurrentX, updateSet.smps.primaryCurrentY);
      }
      else
      {
        if (XYUpdatePlot.Visible) XYUpdatePlot.Visible = false;
      }
    }


  } // class fin
}
