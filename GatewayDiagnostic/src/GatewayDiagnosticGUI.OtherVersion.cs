// Kept out of the build (GatewayDiagnostic.csproj removes it): code of another version of GatewayDiagnosticGUI that
// names controls, members and states that exist nowhere. Each piece stands as it was; the consistent version the
// window uses instead is named above it.

// ---- from GatewayDiagnosticGUI.LiveData.cs: EnableGroupBoxes (the consistent version is EnableSCTDisplay, GUI.InvokeWrappers)
		// Enables the group boxes which are only relevant when a non-error response is received from the SCT
        private void EnableGroupBoxes(bool enable)
        {
            // The parameter is overwritten, so callers cannot disable these two group boxes
            // through this method.
            enable = true;
            MethodInvoker mi = delegate
            {
                LiveDataGroupBox.Enabled = enable;
                SCTConfigurationGroupBox.Enabled = enable;
            };

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

// ---- from GatewayDiagnosticGUI.LiveData.cs: the end of sct_StatusEvent (the consistent version is AppendSCTStatus, GUI.InvokeWrappers)
            // Uses sctStatusRead, which is replaced only on a non-error event. After an error, the
            // LEDs and check boxes keep showing the last good status.
            MethodInvoker mi = delegate
            {
                // Any positive atLimitFlag lights the LED. Zero and negative values leave it off.
                sctAtLimitLED.Value = sctStatusRead.atLimitFlag > 0;
                smps1CurrentTripCheckBox.Checked = sctStatusRead.smps1CurrentTripped;
                smps2CurrentTripCheckBox.Checked = sctStatusRead.smps2CurrentTripped;
                smps1AtLimitCheckBox.Checked = sctStatusRead.smps1AtLimit;
                smps2AtLimitCheckBox.Checked = sctStatusRead.smps2AtLimit;
                // Shows pncStatus as eight uppercase hex digits with a 0x prefix. For example, 255
                // is shown as 0x000000FF.
                pncStatusTextBox.Text = String.Format("Status Code: 0x{0:X08}", sctStatusRead.pncStatus);

            };
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }

// ---- from GatewayDiagnosticGUI.LiveData.cs: the group boxes of EnableControls (the consistent version is EnableSCTDisplay, GUI.InvokeWrappers)
                powerGroupBox.Enabled = enable;
                DACGroupBox.Enabled = enable;
                configurationGroupBox.Enabled = enable;
                StripDACGroupBox.Enabled = enable;
                ioConfigurationGroupBox.Enabled = enable;
                adcBatteryGroupBox.Enabled = enable;

// ---- from GatewayDiagnosticGUI.LiveData.cs: RpcBDSServer_BDSUpdateEvent (the consistent version is UpdateBeamSetDataControls, GUI.InvokeWrappers)
            this.updateSet = updateSet;
            MethodInvoker mi = delegate
            {
                FullUpdateCountEdit.Value = updateSet.fullUpdateSet.fullUpdateCount;
                BufferDataStreamConsumerDropLIDC.Value = updateSet.fullUpdateSet.dropPackets;
                BufferDataStreamConsumerDropPNC.Value = updateSet.fullUpdateSet.dropPncPackets;
            };

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }

        }

// ---- from GatewayDiagnosticGUI.LiveData.cs: RpcServer_UpdateEvent (the consistent version is UpdatePlotControls, GUI.InvokeWrappers)
            this.updateSet = updateSet;

            MethodInvoker mi = delegate
            {
            
                // Host Clock Delay Line
                HostClockDriftEdit.Value = updateSet.fullUpdateSet.clockGateDrift;
                HostClockVoltageLevelEdit.Value = updateSet.fullUpdateSet.voltageCounter;
                HostClockCounterIncEdit.Value = updateSet.fullUpdateSet.clockGateCounterInc;
                HostClockCounterDecEdit.Value = updateSet.fullUpdateSet.clockGateCounterDec;
                HostClockCounterInc1Edit.Value = updateSet.fullUpdateSet.clockGateCounterInc1;
                HostClockCounterDec1Edit.Value = updateSet.fullUpdateSet.clockGateCounterDec1;
                HostClockNominalGainEdit.Value = updateSet.fullUpdateSet.clockGateNominelGain;
                HostClockMinGainEdit.Value = updateSet.fullUpdateSet.clockGateMinGain;
                HostClockMaxGainEdit.Value = updateSet.fullUpdateSet.clockGateMaxGain;

                // SCT update level values
                XDACTargetEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.XDACTarget2;
                XADCValueEdit1.Value = updateSet.fullUpdateSet.SCTUpdate.XADCValue1;
                XADCValueEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.XADCValue2;
                XDACOutputEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.XDACOutput2;
                XDACOutputEdit1.Value = updateSet.fullUpdateSet.SCTUpdate.XDACOutput1;

                YDACTargetEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.YDACTarget2;
                YADCValueEdit1.Value = updateSet.fullUpdateSet.SCTUpdate.YADCValue1;
                YADCValueEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.YADCValue2;
                YDACOutputEdit2.Value = updateSet.fullUpdateSet.SCTUpdate.YDACOutput2;
                YDACOutputEdit1.Value = updateSet.fullUpdateSet.SCTUpdate.YDACOutput1;
                
                // SCT Sawtooth values
                SecondarySawOutputEdit.Value = updateSet.fullUpdateSet.sawtoothOut;
                PrimarySawOutputEdit.Value = updateSet.fullUpdateSet.cmdSawtoothOut;

                // Primary Sawtooth values
                XPrimarySawtoothTargetEdit.Value = updateSet.fullUpdateSet.primarySawtooth.x.target;
                XPrimarySawtoothADCValueEdit.Value = updateSet.fullUpdateSet.primarySawtooth.x.adcValue;
                XPrimarySawtoothDACOutputEdit.Value = updateSet.fullUpdateSet.primarySawtooth.x.cmd;
                XPrimarySawtoothPreOutputEdit.Value = updateSet.fullUpdateSet.primarySawtooth.x.output;
                YPrimarySawtoothTargetEdit.Value = updateSet.fullUpdateSet.primarySawtooth.y.target;
                YPrimarySawtoothADCValueEdit.Value = updateSet.fullUpdateSet.primarySawtooth.y.adcValue;
                YPrimarySawtoothDACOutputEdit.Value = updateSet.fullUpdateSet.primarySawtooth.y.cmd;
                YPrimarySawtoothPreOutputEdit.Value = updateSet.fullUpdateSet.primarySawtooth.y.output;
            };

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

// ---- from GatewayDiagnosticGUI.LiveData.cs: client_FailureCauseEvent (the consistent version is SetErrorCauseInvoke, GUI.InvokeWrappers)
			MethodInvoker mi = delegate 
			{
				ErrorCauseLabel.Text = RpcClient.GetErrorDescription( cause );
				ErrorCauseLabel.ForeColor = Color.Red;
			};

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

// ---- from GatewayDiagnosticGUI.LiveData.cs: PlotInputs, XY mode (the window has no compare tab)
                    // On the third tab, the Y readback is drawn against its index on the compare
                    // line. On the other tabs, the graph is cleared and redrawn with the XY
                    // readback only.
                    if (XYScanViewTabControl.SelectedIndex == 2)
                    {
                        CompareReadbackPlotLine.PlotY(yVals);
                    }
                    else
                    {
                        DataGraph.ClearData();
                        CurrentReadbackPlotLine.PlotXY(xVals, yVals);
                    }

// ---- from GatewayDiagnosticGUI.LiveData.cs: RpcServer_DataEvent, live fields (the consistent version is BeamProfilePlotInvoke, GUI.InvokeWrappers)
            MethodInvoker mi = delegate
            {
                ElementEdit.Value = dataEntries[0].elementId;
                SpotEdit.Value = dataEntries[0].spotId;
                ScanXCurrentEdit.Value = dataEntries[0].xSmpsCurrentScan;
                ScanYCurrentEdit.Value = dataEntries[0].ySmpsCurrentScan;
                SpotXCurrentEdit.Value = dataEntries[0].xSmpsCurrentSpot;
                SpotYCurrentEdit.Value = dataEntries[0].ySmpsCurrentSpot;
                BeamCurrentEdit.Value = dataEntries[0].beamCurrent;
                TimeEdit.Value = dataEntries[0].timestamp;
            };
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }

// ---- from GatewayDiagnosticGUI.LiveData.cs: StatusUpdateTimer_Tick (the consistent versions are UpdateControls, FullUpdateCallback and ad, GUI.InvokeWrappers)
		private void StatusUpdateTimer_Tick(object sender, System.EventArgs e)
		{
            // gettingStatus and clientInUse are plain flags with no lock. clientInUse keeps a
            // status poll from overlapping another client call, and FormClosing clears it before
            // the client is stopped.
            gettingStatus = true; // don't call get status again until this completes
            if (clientInUse)
            {
                gettingStatus = false;
                return;
            }
            clientInUse = true;
			RpcClient.ScanningControllerStatus status;
            long startMs = HighResClock.TicksToMs(HighResClock.NowTicks);
            uint responseTime = 0;
            // GetState fills responseTime by reference, and that value is later shown in the
            // communication label and bar. A null return is treated the same as a failed poll.
            status = client.GetState(ref responseTime);
            if (status == null)
            {
                status = new RpcClient.ScanningControllerStatus();
                status.success = false;
            }
            clientInUse = false;
            // do the following on the gui thread

			MethodInvoker mi, mi2=delegate
            {
                StatusUpdateTimer.Start();
                EnableFCUControls(false);
                EnableNECUControls(false);
            };
			if (status.success)
			{
				scState = status.state;
                mi = delegate
                {     
                    // update controller state label
					ControllerStateLabel.Text = RpcClient.GetStateString(status.state);
					// The colour choice depends on the text returned by GetStateString: "Error"
					// shows red, "Ready" shows green, and any other text shows yellow.
					if (ControllerStateLabel.Text.Equals("Error"))
					{
						ControllerStateLabel.ForeColor = Color.Red;
                        ControllerStateBar.BarColor = Color.Red;
					}
					else if (ControllerStateLabel.Text.Equals("Ready"))
					{
						// Colours and LED values are written only when they change, which keeps
						// the once-per-poll update from repainting controls that are already up to
						// date.
						if (!ControllerStateLabel.ForeColor.Equals(Color.Green))
						{
							ControllerStateLabel.ForeColor = Color.Green;
						}
                        if (!ControllerStateBar.BarColor.Equals(Color.Green))
                        {
                            ControllerStateBar.BarColor = Color.Green;
                        }
                        if (!EmptyMapLEDred.Value)
                        {
                            EmptyMapLEDred.Value = true;
                            
                        }
						// Only an empty map label is replaced. A file name set by PlotOutputs
						// stays in place while the controller is Ready.
						if (MapLoadedLabel.Text.Equals(""))
						{
							MapLoadedLabel.Text = "Empty Map";
                            MapLoadedLabel.ForeColor = Color.Green;
                            mapLoaded = false;
						}
					}
                    else
                    {
                        if (!ControllerStateLabel.ForeColor.Equals(Color.Yellow))
                        {
                            ControllerStateLabel.ForeColor = Color.Yellow;
                        }
                        if (!ControllerStateBar.BarColor.Equals(Color.Yellow))
                        {
                            ControllerStateBar.BarColor = Color.Yellow;
                        }
                        
                    }
                    // TreatOffControls is called with true for every state other than Off, and it
                    // is never called when the state is Off.
                    if (status.state != PlanPreparationState.Off)
                    {
                        TreatOffControls(true);
                    }

                    // update communication indicators
                    ScanControllerTimeDelayLabel.Text = responseTime.ToString();
                    ScanControllerCommunicationBar.Value = responseTime;
                    if (!SCTStatusLED.Value)
                    {
                        SCTStatusLED.Value = true;
                    }
                    if (!RCUStatusLED.Value)
                    {
                        RCUStatusLED.Value = true;
                    }
                    if (!FCUStatusLED.Value)
                    {
                        FCUStatusLED.Value = true;
                    }
                    if (!NECUStatusLED.Value)
                    {
                        NECUStatusLED.Value = true;
                    }

                    // update adc values
                    RCUVoltageMAdc.AdcValue = status.rcuStatus.MAdcVolts;
                    RCUVoltageSAdc.AdcValue = status.rcuStatus.SAdcVolts;
                    RCUCurrentM.Value = (double)status.rcuStatus.MAdcVolts;
                    RCUCurrentS.Value = (double)status.rcuStatus.SAdcVolts;
					RCUDigitalIn.Value = (double)status.rcuStatus.digitalIn;
					RCUTemp.Value = (double)status.rcuStatus.Temperature;
                    RCUFanSpeedVolts.Value = (double)status.rcuStatus.FanTachVolts;
                    RCUTriggerVoltage.Value = (double)status.rcuStatus.TriggerOutVoltage;
                    RCUTriggerCurrent.Value = (double)status.rcuStatus.TriggerOutCurrent;
                    RCUSmpsARef.Value = status.rcuStatus.SMPS_A_Ref;
                    RCUSmpsBRef.Value = status.rcuStatus.SMPS_B_Ref;
                    RCUSmpsAFb.Value = status.rcuStatus.SMPS_A_Fb;
                    RCUSmpsBFb.Value = status.rcuStatus.SMPS_B_Fb;
                    RCUSmpsAEnDis.Value = status.configuration.SmpsEnable;

                    // The clear-errors button is shown only in the Ready, StepAndShoot, SelfState
                    // and Error states.
                    if ((status.state == PlanPreparationState.Ready) || (status.state == PlanPreparationState.StepAndShoot) || (status.state == PlanPreparationState.SelfState) || status.state == PlanPreparationState.Error)
                    {
                        ClearErrorsButton.Visible = true;
                    }
                    else
                    {
                        ClearErrorsButton.Visible = false;
                    }

                    RCUServoRampTimeEdit1.Value = (float)status.rcuStatus.servoRampTime;
                    RCUServoDACOutVoltageGraph.PlotData((double)status.rcuStatus.dacValueServo);
                    RCUServoDriverOutAmpereReading.Value = (float)status.rcuStatus.driverOutCurrent;
                    RCUServoOutVoltageReading.Value = (float)status.rcuStatus.servoVoltageRead;
                    RCUServoADCVoltageGraph.PlotData((double)status.rcuStatus.adcValueServo);
                    RCUServoOutLeakageVoltageGraph.PlotData((double)status.rcuStatus.servoLeakVoltageRead);
                    
                    FanStatusOutReading.Value = (float)status.fanLevel;
                    FanTempGraph.PlotData((double)status.temperature);

                    // A null servo is taken to mean there is no bending-magnet data, and the FCU
                    // fields keep their last values.
                    if (status.bendingMagnetMessage.servo != null)
                    {
                        FCUPowerCellDelayEdit.Value = status.bendingMagnetMessage.powerCellDelay;
                        FCUSquidDelayEdit.Value = status.bendingMagnetMessage.squidDelay;
                        FCUScanSpeedLimitEdit.Value = status.bendingMagnetMessage.scanSpeedLimit;
                        FCUMapDoseRampThresholdEdit.Value = status.bendingMagnetMessage.mapDoseRampThreshold;
                        FCUDacOutput1.Value = status.bendingMagnetMessage.squidFeedbackDac;
                        FCUDacOutput2.Value = status.bendingMagnetMessage.referenceDac;
                        FCUSquidFluxOffset.Value = status.bendingMagnetMessage.squidFluxOffset;
                        FCUPowerCellSetpoint.Value = status.bendingMagnetMessage.powerCellSetpoint;
                        FCUMapId.Value = status.bendingMagnetMessage.mapId;
                        FCUServoAdc.Value = status.bendingMagnetMessage.servo;
                        FCUServoAdcFullScaleRange.Value = status.bendingMagnetMessage.servoFullScale;
                        FCUPowerCellAdc.Value = status.bendingMagnetMessage.powerCell;
                        FCUPowerCellAdcFullScaleRange.Value = status.bendingMagnetMessage.powerCellFullScale;
                        FCUActualPowerCellCurrent.Value = status.bendingMagnetMessage.powerCellCurrent;
                        FCUActualPowerCellVoltage.Value = status.bendingMagnetMessage.powerCellVoltage;
                        FCUSquidFluxAdc.Value = status.bendingMagnetMessage.squidFlux;
                        FCUSquidFluxAdcFullScaleRange.Value = status.bendingMagnetMessage.squidFluxFullScale;
                        FCUReferenceAdc.Value = status.bendingMagnetMessage.reference;
                        FCUReferenceAdcFullScaleRange.Value = status.bendingMagnetMessage.referenceFullScale;
                        FCUScanSpeedAdc.Value = status.bendingMagnetMessage.scanSpeed;
                        FCUScanSpeedAdcFullScaleRange.Value = status.bendingMagnetMessage.scanSpeedFullScale;
                        FCUMapDoseRampAdc.Value = status.bendingMagnetMessage.mapDoseRamp;
                        FCUMapDoseRampAdcFullScaleRange.Value = status.bendingMagnetMessage.mapDoseRampFullScale;
                        FCUPowerCellFeedforwardAdc.Value = status.bendingMagnetMessage.powerCellFeedforward;
                        FCUPowerCellFeedforwardAdcFullScaleRange.Value = status.bendingMagnetMessage.powerCellFeedforwardFullScale;
                        FCUSlitAdc.Value = status.bendingMagnetMessage.slit;
                        FCUSlitAdcFullScaleRange.Value = status.bendingMagnetMessage.slitFullScale;
                        FCUPowerCellStatus.Value = Convert.ToBoolean(status.bendingMagnetMessage.powerCellStatus);
                        FCUSlitMotorStatus.Value = status.bendingMagnetMessage.slitMotionStatus;
                        FCUQualityCheckStatus.Value = status.bendingMagnetMessage.qualityCheckStatus;
                        FCUActualSlitPosition.Value = status.bendingMagnetMessage.slitPosStatus;
                    }

                    // A desiredMode of zero is taken to mean there is no neutralizer data, and the
                    // NECU fields keep their last values.
                    if (status.ironNeutralizerMessage.directive.desiredMode != 0)
                    {
                        NECUModeEdit.Value = status.ironNeutralizerMessage.directive.desiredMode;
                        NECUEfcDacEdit.Value = status.ironNeutralizerMessage.directive.efcDac;
                        NECUGradedPotentialEfcDacEdit.Value = status.ironNeutralizerMessage.directive.gradedPotentialEfcDac;
                        NECUMapId.Value = status.ironNeutralizerMessage.directive.mapId;
                        NECUAlgorithmGainMinDivMaxZEdit.Value = status.ironNeutralizerMessage.directive.fcAlgorithmGainMinDivMaxZ;
                        NECUAlgorithmZOffsetEdit.Value = status.ironNeutralizerMessage.directive.fcAlgorithmZOffset;
                        NECUAlgorithmZMinEdit.Value = status.ironNeutralizerMessage.directive.fcAlgorithmZMin;
                        NECUResetDacFcAdcEdit.Value = status.ironNeutralizerMessage.directive.ResetDacFcAdc;
                        NECUResetDacFcAdc2Edit.Value = status.ironNeutralizerMessage.directive.ResetDacFcAdc2;
                        NECUResetDacOtherEdit.Value = status.ironNeutralizerMessage.directive.ResetDacOther;
                        NECUResetDacOther2Edit.Value = status.ironNeutralizerMessage.directive.ResetDacOther2;
                        NECUIonAdc.Value = status.ironNeutralizerMessage.ionAdc;
                        NECUIonAdcFullScaleRange.Value = status.ironNeutralizerMessage.ionAdcFullScaleRange;
                        NECUEnergyAdc.Value = status.ironNeutralizerMessage.energyAdc;
                        NECUEnergyAdcFullScaleRange.Value = status.ironNeutralizerMessage.energyAdcFullScaleRange;
                        NECUFcAdc.Value = status.ironNeutralizerMessage.fcAdc;
                        NECUFcAdcFullScaleRange.Value = status.ironNeutralizerMessage.fcAdcFullScaleRange;
                        NECUErrorCode2.Value = Convert.ToBoolean(status.ironNeutralizerMessage.errorCode);
                        NECUAlgorithmZ.Value = status.ironNeutralizerMessage.fcAlgorithmZ;
                    }
                    
                };
            }
            else
            {
                mi = delegate
                {
                    // This call is already on the GUI thread, so EnableControls runs its delegate
                    // directly.
                    EnableControls(false);
                    if (LiveDataGroupBox.Enabled)
                    {
                        LiveDataGroupBox.Enabled = false;
                    }
                    if (ErrorCauseLabel.Visible)
                    {
                        ErrorCauseLabel.Visible = false;
                    }
                    if (ClearErrorsButton.Visible)
                    {
                        ClearErrorsButton.Visible = false;
                    }
                    if (ClientStartedLED.OnColor != Color.Red)
                    {
                        ClientStartedLED.OnColor = Color.Red;
                    }
                    if (ScanControllerCommunicationBar.BarColor != Color.Red)
                    {
                        ScanControllerCommunicationBar.BarColor = Color.Red;
                    }
                    if (!ScanControllerStatusLabel.ForeColor.Equals(Color.Maroon))
                    {
                        ScanControllerStatusLabel.ForeColor = Color.Maroon;
                    }
                    // Each failed poll tries StartClient again, so reconnection is retried once
                    // per timer tick for as long as the controller stays unreachable.
                    ClientStartedLED.Value = client.StartClient();
                    ScanControllerStatusLabel.Text = "Not Connected";
                    SCTStatusLED.Value = false;
                    RCUStatusLED.Value = false;
                    FCUStatusLED.Value = false;
                    NECUStatusLED.Value = false;
                    SCTStatusTempTextBox.Text = "---";
                    SCTStatusXADCTextBox.Text = "---";
                    SCTStatusYADCTextBox.Text = "---";
                    SCTStatusFlagTextBox.Text = "---";
                    SCTStatusExternalErrorLEDCode.Value = 0;
                    SCTStatusXDACTextBox.Text = "---";
                    SCTStatusYDACTextBox.Text = "---";
                    RCUVoltageMAdc.AdcValue = 0.0;
                    RCUVoltageSAdc.AdcValue = 0.0;
                    // NaN is written so the readings show as having no data rather than a stale
                    // number or zero.
                    RCUCurrentM.Value = Single.NaN;
                    RCUCurrentS.Value = Single.NaN;
                    RCUDigitalIn.Value = Single.NaN;
                    RCUTemp.Value = Single.NaN;
                    RCUFanSpeedVolts.Value = Single.NaN;
                    RCUTriggerVoltage.Value = Single.NaN;
                    RCUTriggerCurrent.Value = Single.NaN;
                    RCUSmpsARef.Value = Single.NaN;
                    RCUSmpsBRef.Value = Single.NaN;
                    RCUSmpsAFb.Value = Single.NaN;
                    RCUSmpsBFb.Value = Single.NaN;
                    SecondaryGraph.ClearData();
                    PrimaryGraph.ClearData();
                    FCUPowerCellStatus.Value = false;
                    FCUSlitMotorStatus.Value = false;
                    FCUQualityCheckStatus.Value = false;
                    FCUActualSlitPosition.Value = false;
                };
            }
            // Restarts the poll timer and clears gettingStatus only after mi and mi2 have been
            // queued, so the next status poll cannot begin until the display update for this one
            // is on the GUI thread's queue.
            MethodInvoker mi3 = delegate { StatusUpdateTimer.Start(); gettingStatus = false; };

            // mi, mi2 and mi3 are posted in this order, and the GUI thread runs them in the same
            // order. Because mi2 always disables the FCU and NECU controls after mi, those
            // controls end up disabled after every poll.
            if (InvokeRequired)
            {
                BeginInvoke(mi);
                BeginInvoke(mi2);
                BeginInvoke(mi3);
            }
            else
            {
                mi.Invoke();
                mi2.Invoke();
                mi3.Invoke();
            }
        }

// ---- from GatewayDiagnosticGUI.InvokeWrappers.cs: ShowAllUpdatePlotsButton_CheckedChanged (the window has no such button; EnableTimePlots, GUI.LiveData, does its job)
    void ShowAllUpdatePlotsButton_CheckedChanged(object sender, System.EventArgs e)
    {
      bool enabled = ShowAllUpdatePlotsButton.Checked;
      // The menu's last item is not tied to a plot, so the loop stops one short of it. Item i
      // drives DataGraph.Plots[i], so the menu order must match the plot order.
      for (int i = 0; i < DataGraphMenu.Items.Count - 1; i++)
      {
        // With the master switch off, every plot is hidden. With it on, each plot follows its own
        // menu check.
        DataGraph.Plots[i].Visible = enabled ? ((ToolStripMenuItem)DataGraphMenu.Items[i]).Checked : false;
      }
    }

// ---- from GatewayDiagnosticGUI.InvokeWrappers.cs: DumpPhysicsControllerLog (nothing calls it; the window has no SMPSFCUGroupBox)
    private delegate void DumpPhysicsControllerLogProc(object sender);
    private void DumpPhysicsControllerLogInvoke(object sender)
    {
      if (this.InvokeRequired)
      {
        DumpPhysicsControllerLogProc d = new DumpPhysicsControllerLogProc(DumpPhysicsControllerLogInvoke);
        this.BeginInvoke(d, new object[] { sender });
      }
      else
      {
        DumpPhysicsControllerLog();
      }
    }
    private void DumpPhysicsControllerLog()
    {
      if (SMPSFCUGroupBox.Enabled)
        EnableControls(false);

      if (ErrorCauseLabel.Visible)
        ErrorCauseLabel.Visible = false;

      // The three marker lines are written before the error cause in every dump.
      String sgcuTerminateString = "* * * SGCU TERMINATING $ * * *\n";
      String rcuTerminateString = "* * * RCU TERMINATING $ * * *\n";
      String fcuTerminateString = "* * * FCU TERMINATING $ * * *\n";

      // Each call makes a new file, since the static counter goes up first. The first dump goes to
      // fatal_error1.log, the next to fatal_error2.log. The path is relative, so the files land in
      // the process's current directory, not the executable's folder.
      StreamWriter sw = new StreamWriter("fatal_error" + ++fileCounter + ".log", true);

      sw.Write(sgcuTerminateString);
      sw.Write(rcuTerminateString);
      sw.Write(fcuTerminateString);

      // This check runs after the label was hidden earlier in this method, so the cause line is
      // written only if the label is visible at this point.
      if (ErrorCauseLabel.Visible && ErrorCauseLabel.Text != "")
      {
        sw.Write("# " + ErrorCauseLabel.Text + "\n");
      }

      sw.Close();
    }

// ---- from GatewayDiagnosticGUI.cs: scTestManager_ErrorTestStateEvent and scTestManager_MapRepeatStateEvent (the consistent versions are AppendSCTLog and RepeatScanControl, GUI.InvokeWrappers)
        /// <summary>
        /// Error-test state changes can be raised off the UI thread. The delegate is posted with
        /// BeginInvoke when needed, so the caller does not wait for the UI. It runs directly when
        /// already on the UI thread.
        /// </summary>
        private void scTestManager_ErrorTestStateEvent(TestManager.ErrorTestState state, string description)
        {
            MethodInvoker mi = delegate
            {
                // The LED text always follows the state message. Its value encodes the result: 1
                // for idle or aborted, 2 for ended, bad file or complete, and 3 while the test is
                // waiting or running.
                ErrorTestLED.Text = TestManager.ErrorMsg(state);
                switch (state)
                {
                    case TestManager.ErrorTestState.ProgramEnded:
                    case TestManager.ErrorTestState.MissingInputOutputFile:
                    case TestManager.ErrorTestState.BadInputOutputFile:
                        {
                            ErrorTestLED.Value = 2;
                            RunErrorTestButton.Visible = true;
                            RunErrorTestButton.Enabled = true;
                            RunErrorTestButton.Visible = true;
                            StopErrorTestButton.Visible = false;
                            CalibrationOffButton.Visible = false;
                        } break;
                    // After an abort the Stop button is disabled rather than hidden, which leaves
                    // it visible but inactive.
                    case TestManager.ErrorTestState.Aborted:
                        {
                            ErrorTestLED.Value = 1;
                            RunErrorTestButton.Visible = true;
                            RunErrorTestButton.Enabled = true;
                            StopErrorTestButton.Enabled = false;
                            CalibrationOffButton.Visible = false;
                        } break;
                    case TestManager.ErrorTestState.Idle:
                        {
                            ErrorTestLED.Value = 1;
                            RunErrorTestButton.Visible = true;
                            RunErrorTestButton.Enabled = true;
                            StopErrorTestButton.Visible = false;
                            CalibrationOffButton.Visible = false;
                        } break;
                    // On completion the save dialog opens in the client's report path, with the
                    // description as the suggested file name. The report is written only when the
                    // user confirms. Calibration is switched off in either case.
                    case TestManager.ErrorTestState.Complete:
                        {
                            ErrorTestReportSaveDialog.InitialDirectory = client.GetReportPath();
                            ErrorTestReportSaveDialog.FileName = ErrorTestDescriptionEdit.Text;
                            if (ErrorTestReportSaveDialog.ShowDialog() == DialogResult.OK)
                            {
                                scTestManager.WriteErrorTestReportEventHandler(ErrorTestTesterEdit.Text, ErrorTestSiteEdit.Text, ErrorTestDescriptionEdit.Text, ErrorTestReportSaveDialog.FileName);
                            }
                            // The click handler is called directly with null sender and args, so
                            // it must not depend on either.
                            CalibrationOffButton_Click(null, null);
                            ErrorTestLED.Value = 2;
                            RunErrorTestButton.Visible = true;
                            RunErrorTestButton.Enabled = true;
                            StopErrorTestButton.Visible = false;
                            CalibrationOffButton.Visible = false;
                        } break;
                    // While a test is starting or waiting for data, only Stop is offered. It is
                    // brought to the front because it sits in the same place as Run.
                    case TestManager.ErrorTestState.WaitingToStart:
                    case TestManager.ErrorTestState.WaitingForDataDone:
                        {
                            ErrorTestLED.Value = 3;
                            RunErrorTestButton.Visible = false;
                            StopErrorTestButton.Visible = true;
                            StopErrorTestButton.Enabled = true;
                            StopErrorTestButton.BringToFront();
                            CalibrationOffButton.Visible = false;
                        } break;
                }
            };
            if (InvokeRequired)
                BeginInvoke(mi);
            else
                mi();
        }
        /// <summary>
        /// Map-repeat state changes are marshalled to the UI thread in the same way as error-test
        /// states.
        /// </summary>
        private void scTestManager_MapRepeatStateEvent(TestManager.MapRepeatState state, string description)
        {
            MethodInvoker mi = delegate
            {
                RepeatMapRunLED.Text = TestManager.MapRepeatMsg(state);
                switch (state)
                {
                    case TestManager.MapRepeatState.ProgramEnded:
                    // Returning to idle or ending restores the XDR controls through their change
                    // handler. It also puts the controller back under manual control, queries
                    // power and asks for the last spot position.
                    case TestManager.MapRepeatState.Idle: RepeatMapRunLED.Value = 1;
                        RepeatMapRunButton.Enabled = true;
                        RepeatMapStopButton.Enabled = false;
                        XDRFileCheck_CheckedChanged(null, null);
                        scTestManager.SetManualControlOn();
                        scTestManager.QueryPowerOn();
                        // PerformClick runs the button's Click handler only while the button is
                        // enabled and visible.
                        GetLastSpotButton.PerformClick();
                        break;
                    // Executed and DataSaved are steps within a run, so only the LED changes and
                    // the buttons keep their running state.
                    case TestManager.MapRepeatState.Executed:
                    case TestManager.MapRepeatState.DataSaved:
                        RepeatMapRunLED.Value = 0;
                        break;
                    case TestManager.MapRepeatState.Complete:
                    case TestManager.MapRepeatState.WaitingForDataDone:
                        RepeatMapRunLED.Value = 2;
                        RepeatMapRunButton.Enabled = true;
                        RepeatMapStopButton.Enabled = false;
                        break;
                    // While a run is pending or executing, Run is disabled and Stop enabled, so a
                    // second run cannot be started on top of it.
                    case TestManager.MapRepeatState.WaitingToStart:
                    case TestManager.MapRepeatState.ExecutingTest:
                        RepeatMapRunLED.Value = 3;
                        RepeatMapRunButton.Enabled = false;
                        RepeatMapStopButton.Enabled = true;
                        break;
                }
                // runStartLoop is cleared on every state change, including the running states.
                runStartLoop = false;
            }; 
            if (InvokeRequired)
                BeginInvoke(mi);
            else
                mi();
        }
