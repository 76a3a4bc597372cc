using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;

using PrivoVan32;
using GrayIris.Utilities;


#region SCANNER_RPC_CLIENT

using GatewayClient;

#endregion



namespace GatewayClient
{
    /// <summary>
    /// TestManager implements the Test Manager Pattern.
    /// 
    /// The Test Manager Pattern is a state-based approach, and is composed of several
    /// states with defined transitions to drive the test in question.
    /// </summary>
    public class TestManager
    {
        #region TYPES

        public enum TestManagerStates
        {
            _Spawning,
            _Idle,
            _RepeatMap,
            _ErrorTest
        } // end enum


        public enum MapRepeatState
        {
            _NotActive = 0,
            _Active = 1,
            _MapError = 2,
            _MapSuccess = 3
        } // end enum MapRepeatState


        public enum ErrorTestState
        {
            _NotActive = 0,
            _Initializing = 1,
            _Executing = 2,
            _CreatingReport = 3,
            _Cancelling = 4,
            _Error = 5
        } // end enum ErrorTestState


        public enum ErrorTestExecutingStates
        {
            _GetNextTest = 0,
            _InitializeSCT = 1,
            _InitializeSC = 2,
            _LoadMap = 3,
            _WaitForLayerPrepared = 4,
            _WaitForLayerCompletion = 5,
            _WaitForError = 6,
            _AnalyzeData = 7,
            _Complete = 8,
            _Error = 9
        } // end enum ErrorTestExecutingStates


        private enum TestManagerCommands
        {
            _StartMapRepeat = 0,
            _StopMapRepeat = 1,
            _StartErrorTest = 2,
            _StopErrorTest = 3,
            _StartMapList = 4
        } // end enum TestManagerCommands


        private class TestManagerCommand
        {
            public TestManagerCommands command;
            public object data;
        } // end class TestManagerCommand

        #endregion

        #region DELEGATES
        
        public delegate void MapRepeatStateDelegate(MapRepeatState state, String description);
        public event MapRepeatStateDelegate MapRepeatStateEvent;
        
        public delegate void ErrorTestStateDelegate(ErrorTestState state, String description);
        public event ErrorTestStateDelegate ErrorTestStateEvent;


        protected void raise_MapRepeatStateEvent(MapRepeatState state, String description)
        {
            MapRepeatStateDelegate handler = MapRepeatStateEvent;
            if (handler != null)
            {
                handler(state, description);
            } // end if anyone is listening
        } // end raise_MapRepeatStateEvent


        protected void raise_ErrorTestStateEvent(ErrorTestState state, String description)
        {
            ErrorTestStateDelegate handler = ErrorTestStateEvent;
            if (handler != null)
            {
                handler(state, description);
            } // end if anyone is listening
        } // end raise_ErrorTestStateEvent

        #endregion

        #region MEMBERS        

        //Controller classes
        private RpcClient sc; //Scanning Controller
        private SCT sct;

        //Active Object Members
        private volatile bool run;
        private bool isRunning;
        private TestManagerStates testManagerState;

        //RepeatMap Members
        private bool pending;
        private uint initialTime;
        private static bool scanInProgress;

        private Enum mapRepeatState;
        private String mapRepeatPathString;

        //RepeatMap With Modified Map Field Members
        private bool mapError;
        private float valueBeingModified;

        //ErrorTest Members
        private bool errorTestSCDatabaseReceived;
        private DatabaseEntry[] scDatabase;
        private ErrorTestState errorTestState;
        private ErrorResponseTestManager.ErrorTest currentErrorTest;
        private ErrorTestExecutingStates errorTestExecutingState;

        private String errorResponseDefinitionFilePathString;
        private String errorResponseTestErrorString;
        private ErrorResponseTestManager errorResponseTestManager;

        private int errorTestCounter;

        //Shared Members
        private Thread activeObjectThread;
        private Queue<TestManagerCommand> messageQueue;
        private MapManager mapManager;
        private String modifiedMap;

        private bool failureCauseReceived;
        private String failureCause;

        ReportManager reportManager;
        String description, reportPath, reportTester, reportSite;
        uint errorCount;

        private bool changedRooms;
        private int roomIndex;
        private bool cycleMux;
        private List<int> roomMask;

        private bool mapListMode;
        private List<string> mapList;
        private uint mapListIndex;
        private uint mapListSize;

        private bool xdrMap;

        #region FORCE_IDLE_MEMBERS

        unsafe PrivoVan32.PTCTimer* scanTimer;
        private uint forceSCToIdleCounter;

        #endregion

        #endregion


        #region EVENTS

        /// <summary>
        /// SC event handler.
        /// 
        /// Here, we look at data received from the SC, and process it, sending command messages
        /// to the Test Manager so that it remains thread safe.
        /// </summary>
        /// <param name="dataEntries"></param>
        private void SC_DatabaseHandler(DatabaseEntry[] dataEntries)
        {
            //If we are running an error test, put the database in a member and note it
            //for the test running through the states.

            if (dataEntries.Length > 0)
            {
                scDatabase = dataEntries;

                errorTestSCDatabaseReceived = true;
            } // end if database has entries
        } // end SC_DatabaseHandler


        private void FailureCauseHandler(RpcClient.FailureCause cause)
        {
            failureCause = cause.description;
            failureCauseReceived = true;
        } // end FailureCauseHandler


        #endregion

        #region STATE_MACHINE

        /// <summary>
        /// Process the Repeat Map test method.
        /// 
        /// We call into RpcClient methods, and send events that are caught by the main GUI thread,
        /// with the tab page(s) that are registered and waiting for the events.
        /// </summary>
        private void ProcessRepeatMap()
        {
            RpcClient.ScanningControllerStatus status = null;
            uint timeoutValue = 5000;
            bool timerExpired;
            uint elapsedTime;
            uint scStateCode = 0;

            RpcClient.ScanControllerState scState;

            status = sc.GetState(ref scStateCode);
            if (!status.success)
            {
                raise_ErrorTestStateEvent(ErrorTestState._Executing, "SC Comms Error...");
                return;
            } // end if rpc subsystem is healthy

            scState = status.state;
            switch (scState)
            {
                case RpcClient.ScanControllerState.INITIALIZING:
                    {
                        pending = false;
                        scanInProgress = false;
                    } // end if initializing
                    break;

                case RpcClient.ScanControllerState.IDLE:
                    {
                        //SC is currently idle.
                        //  If pending is false, then a new layer is ready to be made current.
                        //  Hence, go ahead and make it current...
                        //  Additionally, if pending is true, we don't care until the timer has expired.

                        elapsedTime = (uint)((long)((uint)PrivoVan.HighResClock.TicksToMs(PrivoVan.HighResClock.NowTicks) - initialTime));

                        timerExpired = elapsedTime > timeoutValue ? true : false;

                        //This case points to a second repeat of map --> if we're being asked to load a new
                        //map, the state is idle, and the pending flag is true.
                        //Clear the flag, then set it at the end to make sure we let the counter countdown before proceeding
                        //What happens is that this lolity locks the damn SC after the first run, and keeps it locked
                        //so that the next time through the user has to press the Initialize button.
                        scanInProgress = false;
                        // The first IDLE after a scan (pending false) loads the next layer at
                        // once. While pending is true, another load waits until 5000 ms have
                        // passed since the last Prepare, so a repeated IDLE poll does not send a
                        // second Prepare.
                        if (!pending || timerExpired)
                        {
                            // Set before Prepare so the following IDLE polls wait for the timeout.
                            // PREPARING_LAYER clears it again once the controller has taken the
                            // map.
                            pending = true;

                            //Toggle MapSuccess (if we haven't been in an error)
                            if (!mapError)
                            {
                                // Success is reported only if no SC_ERROR was seen since the last
                                // load. The start commands set mapError true, so the very first
                                // IDLE reports no success for a scan that never ran.
                                raise_MapRepeatStateEvent(MapRepeatState._MapSuccess, null);
                            } // end if we haven't been an error
                            mapError = false;

                            // changedRooms is cleared only when a scan is started in
                            // LAYER_PREPARED, so the beamline moves at most once per started scan,
                            // even when the load is retried after a timeout.
                            if (!changedRooms)
                            {
                                GoToNextRoom();
                                changedRooms = true;

                                // Gives the beamline selection a short pause before the Prepare
                                // that follows.
                                Thread.Sleep(20);
                            } // end if changedRoom is false

                            if (mapListMode)
                            {
                                // Wraps the list back to the first map. StartMapList refuses an
                                // empty list, so the index always points at an entry here.
                                if (mapListIndex >= mapListSize)
                                {
                                    mapListIndex = 0;
                                } // end if map is out of range

                                uint index = mapListIndex++;
                                mapRepeatPathString = mapList[(int)index];
                                raise_ErrorTestStateEvent(
                                    ErrorTestState._Executing, 
                                    "Loading map : " + mapRepeatPathString);
                            } // end if we're in map list mode.

                            // xdrMap is set by the Start calls. It picks which RpcClient prepare
                            // call receives the path string.
                            if (xdrMap)
                            {
                                sc.Prepare(mapRepeatPathString);
                            }
                            else
                            {
                                sc.PrepareWithFile(mapRepeatPathString);
                            } // end else processing a XDR map

                            // Starts the 5000 ms window that lets a stalled IDLE retry the load.
                            initialTime = (uint)(PrivoVan.HighResClock.TicksToMs(
                                PrivoVan.HighResClock.NowTicks));
                        } // end if a new layer.

                        break;
                    } // end if idle

                case RpcClient.ScanControllerState.PREPARING_LAYER:
                    {
                        //We've sent a new map, but the layer isn't yet prepared.
                        //  1. Clear the pending flag
                        //  2. Sit back and do nothing --> The InitializeAndStartBolpScan() method in the
                        //      RpcClient subsystem will handle the start of the scan once the layer is
                        //      prepared.

                        pending = false;
                    } // end case preparing
                    break;

                case RpcClient.ScanControllerState.LAYER_PREPARED:
                    {
                        //If the layer just prepared, then send a start command to SC so
                        //as to begin the scan
                            //but only the first time
                        pending = false;

                        // The controller can report LAYER_PREPARED on several polls.
                        // scanInProgress makes sure Start is sent only once per prepared layer.
                        if (!scanInProgress)
                        {
                            scanInProgress = true;
                            // Lets the next IDLE advance to the next beamline, since this scan has
                            // now started.
                            changedRooms = false;
                            sc.Start();
                            // With pending set, a LAYER_PREPARED state that lasts will not send
                            // Start again until the performing or idle states reset the flags.
                            pending = true;

                            initialTime = (uint)(PrivoVan.HighResClock.TicksToMs(
                                PrivoVan.HighResClock.NowTicks));
                        } // end if scan not in process
                        
                        
                    } // end case prepared
                    break;

                case RpcClient.ScanControllerState.PERFORMING_LAYER:
                    {
                        //If the layer is performing, clear the pending flag
                        
                        pending = false;
                        scanInProgress = false;
                    } // end case performing_layer
                    break;

                case RpcClient.ScanControllerState.FINALIZING_LAYER:
                    {
                        //If the layer is finalizing, clear the pending flag
                        //  and sit back and wait for SC to go back to IDLE.
                        pending = false;
                        scanInProgress = false;
                    } // end case finalizing layer
                    break;

                case RpcClient.ScanControllerState.SC_ERROR:
                    {
                        //Timer manager --> look for SR Vector triggered a DAQ timeout.
                        //Record the current time, and if isn't idle in X amount of time...

                        elapsedTime = (uint)((long)((uint)PrivoVan.HighResClock.TicksToMs(PrivoVan.HighResClock.NowTicks) - initialTime));

                        timerExpired = elapsedTime > timeoutValue ? true : false;

                        //This pattern locks the SC
                        //  Clear the scInProcess flag, because we are throwing an erro condition
                        //  Also clear the error counters...  I just had a case where SC churned for
                        //      6 minutes because it couldn't track the flag.
                        scanInProgress = false;
                        // The error is reported and cleared once, then again only if the
                        // controller is still in SC_ERROR after 5000 ms. This keeps ClearErrors
                        // from being sent every 25 ms poll.
                        if (!pending || timerExpired)
                        {
                            raise_MapRepeatStateEvent(MapRepeatState._MapError, null);
                            // Stops the next IDLE from reporting _MapSuccess for the map that
                            // failed.
                            mapError = true;
                            sc.ClearErrors();
                            pending = true;

                            initialTime = (uint)(PrivoVan.HighResClock.TicksToMs(
                                PrivoVan.HighResClock.NowTicks));
                        } // end if we're not pending, or the timer has expired
                    } // end case sc_error
                    break;
            } // end switch on the SC state

            // Poll period of the repeat loop; with the 10 ms sleep in the outer loop, each cycle
            // takes about 35 ms.
            Thread.Sleep(25);
        } // end ProcessRepeatMap


        /// <summary>
        /// Force the SC state machine into a IDLE state.  
        /// </summary>
        private unsafe void ForceSCToIdle()
        {
            RpcClient.ScanningControllerStatus status = null;
            uint scStateCode = 0;
            
            //Give SC some time to propagate the current state in the event
            //a RunToShutdownLayer command was just issues.
            Thread.Sleep(100);

            status = sc.GetState(ref scStateCode);
            switch (status.state)
            {
                case RpcClient.ScanControllerState.INITIALIZING:
                    {
                        //Update our watchdog...
                        forceSCToIdleCounter--;
                    } // end if initializing
                    break;

                case RpcClient.ScanControllerState.IDLE:
                    break;

                case RpcClient.ScanControllerState.PREPARING_LAYER:
                    //Break out of the wait for pending loop, and go straight to cancel.
                    sc.Cancel();
                    break;

                case RpcClient.ScanControllerState.LAYER_PREPARED:
                    sc.Cancel();
                    break;

                case RpcClient.ScanControllerState.PERFORMING_LAYER:
                    //Force SC back to IDLE
                    sc.Cancel();
                    break;

                case RpcClient.ScanControllerState.FINALIZING_LAYER:
                    //The layer is finalizing, so SC isn't going to come back to IDLE voluntarilly
                    //Update our watchdog...
                    forceSCToIdleCounter--;
                    break;

                case RpcClient.ScanControllerState.SC_ERROR:
                    {
                        //Clear errors.
                        sc.ClearErrors();
                    } // end case sc_error
                    break;
            } // end switch on the SC state
        } // end ForceSCToIdle


        private void ProcessErrorTest()
        {
            switch (errorTestState)
            {
                case ErrorTestState._NotActive:
                    {
                        // Leaving an error test: the SCT injected-error condition is reset and
                        // status messages come back on before the manager returns to _Idle. This
                        // runs once, since the state then changes.
                        ClearSCTErrors();
                        sct.EnableStatusMessages(true);
                        testManagerState = TestManagerStates._Idle;
                    } // end if we're not active
                    break;

                case ErrorTestState._Initializing:
                    ProcessErrorTestInitializing();
                    break;

                case ErrorTestState._Executing:
                    ProcessErrorTestExecuting();
                    break;

                case ErrorTestState._CreatingReport:
                    ProcessErrorTestCreatingReport();
                    break;

                case ErrorTestState._Cancelling:
                    raise_ErrorTestStateEvent(ErrorTestState._NotActive, "\nCancel command received. Shutting down.");
                    errorTestState = ErrorTestState._NotActive;
                    break;

                case ErrorTestState._Error:
                    ProcessErrorTestError();
                    break;
            } // end switch on the error test state
        } // end ProcessErrorTest


        /// <summary>
        /// Opens the report and loads the test definitions. Either failure moves to _Error without
        /// running any test.
        /// </summary>
        private void ProcessErrorTestInitializing()
        {
            //Create a new report file.
            if (!reportManager.InitializeReport(reportTester, reportSite, description))
            {
                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                    "\nError - Could not save to report file\n");
                errorTestState = ErrorTestState._Error;
                return;
            } // end if we need to create a new error report file

            //Create a error response test manager object, passing it the source file.
            errorResponseTestManager = new ErrorResponseTestManager();
            if (errorResponseTestManager.LoadTestDefinitionFile(errorResponseDefinitionFilePathString) !=
                ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsNone)
            {
                raise_ErrorTestStateEvent(ErrorTestState._Initializing,
                    "Could not process test definition file " + errorResponseDefinitionFilePathString);
                errorTestState = ErrorTestState._Error;
                return;
            } // end if failure to process test definition file

            // Status messages stay off while tests run and come back on in _NotActive.
            sct.EnableStatusMessages(false);
            forceSCToIdleCounter = 0;
            // errorCount counts failures over the whole run, not per test. Ten of them end the
            // run.
            errorCount = 0;

            //Go to executing mode
            errorTestExecutingState = ErrorTestExecutingStates._GetNextTest;
            errorTestState = ErrorTestState._Executing;
            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Transitioning to _Executing state\n");
        } // end ProcessErrorTestInitializing


        private void ProcessErrorTestExecuting()
        {
            
            RpcClient.ScanningControllerStatus status = null;
            uint scStateCode = 0;
            SCT.SCTFiberPassThru_m fiberPassThru = null;
            RpcClient.ScanControllerState scState;
            SCT.SCTLoopback_m loopback = null;
            SCT.SCTPower_m power = null;
            SCT.SCTErrorCondition_m errorData = null;
            SCT.SCTErrorCode scterrorCode = null;
            String testNumberString, sliceString, fieldString;
            String submapString;
            string mapErrorString = null;
            loopback = null;
            power = null;
            errorData = null;
            fiberPassThru = null;
            scterrorCode = null;
            // The controller state is read once per pass and shared by every state below.
            status = sc.GetState(ref scStateCode);
            scState = status.state;

            if (scState == RpcClient.ScanControllerState.SC_ERROR)
            {
                // SC_ERROR in these states comes before the intended injection point, so the test
                // is treated as failed. In _WaitForError an SC_ERROR is the expected outcome and
                // is handled there instead.
                if (errorTestExecutingState == ErrorTestExecutingStates._LoadMap ||
                    errorTestExecutingState == ErrorTestExecutingStates._WaitForLayerPrepared ||
                    errorTestExecutingState == ErrorTestExecutingStates._WaitForLayerCompletion)
                {
                    raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error. Unexpected SC error:");

                    failureCauseReceived = false;
                    sc.GetFailureCause();

                    // The cause arrives asynchronously through FailureCauseHandler. This waits up
                    // to about 500 ms and then reports whatever failureCause holds.
                    for (int i = 0; !failureCauseReceived && i < 500; i++)
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    raise_ErrorTestStateEvent(ErrorTestState._Executing, "SC Error Cause: \n" + failureCause);

                    errorTestExecutingState = ErrorTestExecutingStates._Error;
                    return;
                } // end if we're in a state where SC isn't supposed to get an error
            } // end if scState is error

            switch (errorTestExecutingState)
            {
                case ErrorTestExecutingStates._GetNextTest:
                    {
                        currentErrorTest = errorResponseTestManager.GetNextErrorTest();
                        if (currentErrorTest == null)
                        {
                            errorTestExecutingState = ErrorTestExecutingStates._Complete;
                            raise_ErrorTestStateEvent(ErrorTestState._NotActive, "No more error tests available. I am finished...");
                            return;
                        }

                        errorTestCounter++;

                        //We now have to figure out when SC will be terminating the scan in these scans.
                        //This is a two-step operation.

                        //a) Modify the map file on disk so that the current field we are testing is changed to
                        //  be a valid value 
                        //  (i.e., Average Arc Current needs to be a low value so as not to produce an error)
                        //b) Prepare, start, wait, and get the number of timeslices the scan has completed at
                        //  after the Clear Histograms command

                        //c) Then generate the modified map so that the current field we are interested in
                        //  is changed to the error condition we are after.
                        //  Note that this modified map to be loaded must put in the info needed so that
                        //the SCT signal modification generator module is driven properly.

                        //Retrieve the number of the timeslice the given error occurrs in.
                        //At the same time, figure out the default value for the item being modified
                        //and copy it into the modifiedValue member
                        //Note that the map to be examined is really the current selected Field of the map
                        //in the test definition file...

                        mapErrorString = "";
                        // Also stores the field's default value in valueBeingModified, which the
                        // gain and offset use in _InitializeSCT. A negative slice number means the
                        // map could not be read.
                        currentErrorTest.expectedTimesliceToTerminate =
                            mapManager.GetTimeSliceNumberAndValue(currentErrorTest.mapPath,
                            currentErrorTest.mapField, currentErrorTest.submap, ref valueBeingModified, ref mapErrorString);

                        if (currentErrorTest.expectedTimesliceToTerminate < 0)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error: " + mapErrorString);
                            errorTestExecutingState = ErrorTestExecutingStates._Error;
                            return;
                        } // end if error manipulating map

                        if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._MapModification)
                        {
                            testNumberString = errorTestCounter.ToString();
                            submapString = currentErrorTest.submap.ToString();
                            sliceString = currentErrorTest.expectedTimesliceToTerminate.ToString();
                            fieldString = currentErrorTest.mapField;
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "Error test #" + testNumberString + " modifying submap #" + submapString +
                                ", timeslice #" + sliceString + " threshold " +
                                fieldString + " in map " + currentErrorTest.mapPath);
                        } // end if we are a map modification test

                        errorTestExecutingState = ErrorTestExecutingStates._InitializeSCT;
                    } // end if getting next test
                    break;

                case ErrorTestExecutingStates._InitializeSCT:
                    {
                        raise_ErrorTestStateEvent(ErrorTestState._Executing, "Initialize SCT...");

                        //Turn cal pulse off explicitly.
                        scterrorCode = sct.SetCalibrationSource((uint)SCT.SCTCalibrationSource.External,  true);
                        if (scterrorCode.error)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "Error _InitializeSCT SetCalibrationSource(). Could not turn SCT calibration source off : " +
                                scterrorCode.errorCode.ToString());
                            errorTestExecutingState = ErrorTestExecutingStates._Error;
                            return;
                        }

                        scterrorCode = sct.SetCalibration(true);
                        if (scterrorCode.error)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "Error _InitializeSCT SetCalibration(). Could not set SCT calibration : " +
                                scterrorCode.errorCode.ToString());
                            errorTestExecutingState = ErrorTestExecutingStates._Error;
                            return;
                        }

                        loopback = new SCT.SCTLoopback_m();
                        loopback.adcToDacPrimary = (uint)SCT.SCTLoopback.Loopback;
                        loopback.adcToStrip = (uint)SCT.SCTLoopback.Loopback;
                        loopback.beamWidth = 5.0f;
                        loopback.centroidShiftGain = 0;
                        scterrorCode = sct.SetLoopback(loopback, true);
                        if (scterrorCode.error)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "Error _InitializeSCT SetLoopback(). Could not set SCT loopback : " +
                                scterrorCode.errorCode.ToString());
                            errorTestExecutingState = ErrorTestExecutingStates._Error;
                            return;
                        }

                        // Map-modification tests carry the error in the map, so any earlier SCT
                        // error condition is cleared. Signal-modification tests program the SCT to
                        // inject it instead.
                        if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._MapModification)
                        {
                            if (!ClearSCTErrors())
                            {
                                errorTestExecutingState = ErrorTestExecutingStates._Error;
                                return;
                            }
                        }
                        else if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._SignalModification)
                        {
                            int channel = mapManager.GetDacChannel(currentErrorTest.mapField);
                            if (channel < 0)
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                    "Error. Map field " + currentErrorTest.mapField + " is not supported in signal modification tests...");

                                errorTestExecutingState = ErrorTestExecutingStates._Error;
                                return;
                            } // end if error

                            short offset;
                            float gain;

                            //If we found it, calc a gain to be used to modify the signal
                            //by the amount of signal to be added
                            if (valueBeingModified != 0)
                            {
                                gain = (currentErrorTest.data / valueBeingModified);
                                offset = 0;
                            }
                            else
                            {
                                gain = 1;
                                // The offset is data minus default, truncated to short. Example:
                                // default 0, data 3.7 gives offset 3.
                                offset = (short)((float)(currentErrorTest.data - valueBeingModified));
                            } // end else modified value with zero

                            //Start constructing the aggregate data types.
                            fiberPassThru = new SCT.SCTFiberPassThru_m();
                            fiberPassThru.sgcu = (uint)SCT.SCTSignalSource.Loopback;
                            fiberPassThru.rcu = (uint)SCT.SCTSignalSource.Loopback;
                            fiberPassThru.fcu = (uint)SCT.SCTSignalSource.Loopback;
                            fiberPassThru.f100ToM10c = (uint)SCT.SCTSignalSource.Loopback;
                            fiberPassThru.sgcuSyncToRcuFcu = (uint)SCT.SCTSignalSource.Loopback;
                            fiberPassThru.sgcuSyncToI3200 = (uint)SCT.SCTSignalSource.Loopback;

                            power = new SCT.SCTPower_m();
                            power.sgcu = (uint)SCT.SCTSignalSource.Loopback;
                            power.rcu = (uint)SCT.SCTSignalSource.Loopback;
                            power.fcu = (uint)SCT.SCTSignalSource.Loopback;
                            // short.MaxValue for this threshold, 0 for continue_.
                            short m10CThreshold = 32767;
                            uint con = 0;


                            errorData = new SCT.SCTErrorCondition_m();
                            // The signal change starts at the slice where the map says the error
                            // should stop the scan.
                            errorData.timeSlice = (uint)currentErrorTest.expectedTimesliceToTerminate;
                            errorData.dacChannel = (uint)channel;
                            errorData.offset = offset;
                            errorData.gain = gain;
                            errorData.power = power;
                            errorData.fiberPassThru = fiberPassThru;
                            errorData.m10CThreshold = m10CThreshold;
                            errorData.continue_ = con;
                            scterrorCode = sct.SetErrorCondition(errorData, true);
                            if (scterrorCode.error)
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                    "Error _InitializeSCT SetErrorCondition(). Could not set SCT error condition : " +
                                    scterrorCode.errorCode.ToString());
                                errorTestExecutingState = ErrorTestExecutingStates._Error;
                                return;
                            }

                            testNumberString = errorTestCounter.ToString();
                            sliceString = currentErrorTest.expectedTimesliceToTerminate.ToString();
                            fieldString = currentErrorTest.mapField;
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "Error test #" + testNumberString + " modifying timeslice #" + sliceString +
                                " signal " + fieldString + " in map " + currentErrorTest.mapPath);
                        } // end if signal modification test

                        // Starts the force-to-idle attempt count for this test.
                        forceSCToIdleCounter = 0;
                        errorTestExecutingState = ErrorTestExecutingStates._InitializeSC;
                        raise_ErrorTestStateEvent(ErrorTestState._Executing, "Initialize SC...");
                    } // end if initializing sct
                    break;

                case ErrorTestExecutingStates._InitializeSC:
                    {
                        if (scState != RpcClient.ScanControllerState.IDLE)
                        {
                            //cancel the SC current layer and go back to IDLE
                            if (forceSCToIdleCounter > 100)
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                    "Error. Could not force SC to IDLE...");

                                errorTestExecutingState = ErrorTestExecutingStates._Error;
                                return;
                            }
                            ForceSCToIdle();
                            forceSCToIdleCounter++;
                            // Returns without advancing, so the next pass reads the state again
                            // after the cancel or clear.
                            return;
                        }
                        else
                        {
                            errorTestExecutingState = ErrorTestExecutingStates._LoadMap;
                        }
                    } // end if initializing sc
                    break;

                case ErrorTestExecutingStates._LoadMap:
                    {
                        raise_ErrorTestStateEvent(ErrorTestState._Executing, "Load Map...");

                        String mapname = currentErrorTest.mapPath;

                        if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._MapModification)
                        {
                            //Create a modified map
                            //Transition back to get the next error condition test case
                            //  if the process fails.
                            modifiedMap = mapManager.GenerateModifiedMap(currentErrorTest.mapPath,
                                currentErrorTest.submap, currentErrorTest.mapField, currentErrorTest.data);
                            // A null modified map is handled through _Error, which counts toward
                            // errorCount and may retry the test.
                            if (modifiedMap == null)
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                    "Error. Could not process map file " + currentErrorTest.mapPath);
                                errorTestExecutingState = ErrorTestExecutingStates._Error;
                                return;
                            } // end if failure loading mapfield

                            mapname = modifiedMap;
                        } // end if map modification test type

                        raise_ErrorTestStateEvent(ErrorTestState._Executing, "Prepare Layer...");
                        if (xdrMap)
                        {
                            sc.Prepare(mapname);
                        }
                        else
                        {
                            sc.PrepareWithFile(mapname);
                        } // end else process a map file name
                        errorTestExecutingState = ErrorTestExecutingStates._WaitForLayerPrepared;
                    } // end else initializing sc
                    break;

                case ErrorTestExecutingStates._WaitForLayerPrepared:
                    {
                        //Wait until SC is in a PREPARED state
                        if (scState == RpcClient.ScanControllerState.LAYER_PREPARED)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Start Scan...");
                            if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._MapModification)
                            {
                                // The temporary modified map is deleted once the layer is
                                // prepared, before the scan starts.
                                mapManager.DeleteModifiedMap();
                            }
                            //Now, start the layer...
                            errorTestSCDatabaseReceived = false;
                            sc.Start();
                            // Reset so that an IDLE ending, where no cause is fetched, matches
                            // against an empty string in _AnalyzeData.
                            failureCause = "";
                            errorTestExecutingState = ErrorTestExecutingStates._WaitForLayerCompletion;
                        } // end if layer is prepared
                    } // end else idle
                    break;

                case ErrorTestExecutingStates._WaitForLayerCompletion:
                    {
                        // This waits with no time limit. Only a database from SC_DatabaseHandler,
                        // a cancel, or an SC_ERROR seen by the check above will move on.
                        if (errorTestSCDatabaseReceived == true)
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Database received from SC...");
                            errorTestExecutingState = ErrorTestExecutingStates._WaitForError;
                        } // end if database responsed recieved from SC
                    } // end if not pending
                    break;

                case ErrorTestExecutingStates._WaitForError:
                    {
                        //Wait until SC is in a STATE ERROR for IDLE
                        if (scState == RpcClient.ScanControllerState.SC_ERROR ||
                            scState == RpcClient.ScanControllerState.IDLE)
                        {
                            if (scState == RpcClient.ScanControllerState.SC_ERROR)
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing, "Query SC error...");

                                failureCauseReceived = false;
                                sc.GetFailureCause();

                                // Waits up to about 500 ms for FailureCauseHandler. With no reply,
                                // the test goes to _Error.
                                for (int i = 0; !failureCauseReceived && i < 500; i++)
                                {
                                    System.Threading.Thread.Sleep(1);
                                } // for 500ms or while we wait...

                                if (failureCauseReceived == false)
                                {
                                    raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error. Could not extract SC error...");
                                    errorTestExecutingState = ErrorTestExecutingStates._Error;
                                    return;
                                }

                                raise_ErrorTestStateEvent(ErrorTestState._Executing, "SC Error Cause: " + failureCause);
                            }
                            else
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing, "No error during scan...");
                            }

                            errorTestExecutingState = ErrorTestExecutingStates._AnalyzeData;
                        } // end if in error or in IDLE
                    } // end if not pending
                    break;

                case ErrorTestExecutingStates._AnalyzeData:
                    {
                        //Assess whether the region specified by the error condition was executed...
                        //and within reason
                        //analyze database and extract
                        currentErrorTest.timesliceTerminated = -1;
                        // The first entry where either SMPS current equals -10000 is taken as the
                        // slice where the scan stopped.
                        for (int index = 0; index < scDatabase.Length; ++index)
                        {
                            //Check for voltage level of -10000 on primary and secondary...
                            if ((scDatabase[index].xSmpsCurrentPrim == -10000) || scDatabase[index].xSmpsCurrentSec == -10000)
                            {
                                currentErrorTest.timesliceTerminated = index;
                                break;
                            }
                        } // end for all entries

                        if (currentErrorTest.timesliceTerminated < 0)
                        {
                            // No marker found: the scan is treated as having run every slice in
                            // the database.
                            currentErrorTest.timesliceTerminated = scDatabase.Length;
                        } // end if scan didn't terminate, set to the max size of the db

                        raise_ErrorTestStateEvent(ErrorTestState._Executing,
                            "Scan terminated at timeslice: " + currentErrorTest.timesliceTerminated + "...");

                        //This deviation is dependant upon the polling delay in the BOLP Scan task, and the processing time
                        //it takes SC to update its codes with a given error, so I'm putting a big window in for now...

                        int timingDeviation;
                        // Signal injection through the SCT reacts later than a map change, so it
                        // gets a wider window in slices.
                        if (currentErrorTest.testType == ErrorResponseTestManager.ErrorTestTypes._MapModification)
                        {
                            timingDeviation = 1;
                        }
                        else
                        {
                            timingDeviation = 6;
                        } // end else 
                        // Passing needs the cause text to contain the expected cause, and the stop
                        // to be no more than timingDeviation slices after the expected slice. Only
                        // lateness is limited: stopping early by any amount still passes. With an
                        // empty terminationCause, Contains returns true for any cause.
                        if (failureCause.Contains(currentErrorTest.terminationCause) &&
                            (((int)currentErrorTest.timesliceTerminated - (int)currentErrorTest.expectedTimesliceToTerminate) <=
                            timingDeviation))
                        {
                            currentErrorTest.passed = true;
                            testNumberString = errorTestCounter.ToString();
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error test #" + testNumberString + " PASSED\n");
                        }
                        else
                        {
                            currentErrorTest.passed = false;
                            testNumberString = errorTestCounter.ToString();
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error test #" + testNumberString + " FAILED\n");
                        }

                        //Add the test report to the report
                        if (!reportManager.AddToReport(currentErrorTest))
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing,
                                "\nError - Could not save to report file\n");
                        } // end if error saving

                        //Get the next error condition test case
                        errorTestExecutingState = ErrorTestExecutingStates._GetNextTest;
                    } // end else wait for completion
                    break;

                case ErrorTestExecutingStates._Complete:
                    {
                        errorTestState = ErrorTestState._CreatingReport;
                    } // end else get next test
                    break;

                case ErrorTestExecutingStates._Error:
                    {
                        errorCount++;
                        // RetryTest decides whether this test is run again. Either way the next
                        // pass goes through _GetNextTest, and after 10 errors in total the whole
                        // run stops.
                        if (errorCount < 10)
                        {
                            if (errorResponseTestManager.RetryTest(currentErrorTest))
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing, "Retrying test...");
                            } // end if retrying
                            else
                            {
                                raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error - Maximum number of test retries exceeded. Continuing to next test...");
                            } // end else maximum retries exceeded...
                            errorTestExecutingState = ErrorTestExecutingStates._GetNextTest;
                        } // end if less than 10 errors
                        else
                        {
                            raise_ErrorTestStateEvent(ErrorTestState._Executing, "Error - Maximum number of total errors exceeded...");
                            errorTestState = ErrorTestState._Error;
                        } // end else more than 10 errors...
                    } // end if in error
                    break;
            } // end switch on error test executing state

            System.Threading.Thread.Sleep(100);
        } // end ProcessErrorTestExecuting


        private void ProcessErrorTestCreatingReport()
        {
            raise_ErrorTestStateEvent(ErrorTestState._CreatingReport, "Closing Report...");

            //Write closing tags and close the report.
            if (!reportManager.CloseReport())
            {
                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                    "\nError - Could not save to report file\n");
            } // end if errors creating file

            raise_ErrorTestStateEvent(ErrorTestState._NotActive, "Done...");
            errorTestState = ErrorTestState._NotActive;
        } // end ProcessErrorTestCreatingReport


        private void ProcessErrorTestError()
        {
            raise_ErrorTestStateEvent(ErrorTestState._Error, "_Error state reached\n");
            raise_ErrorTestStateEvent(ErrorTestState._NotActive, "Transitioning to _NotActive state");
            errorTestState = ErrorTestState._NotActive;
        } // end ProcessErrorTestError


        /// <summary>
        /// Process the states of the test manager...
        /// </summary>
        private void ProcessStates()
        {
            switch (testManagerState)
            {
                case TestManagerStates._Spawning:
                    {
                        //Just advance if we're in _Spawning
                        testManagerState = TestManagerStates._Idle;
                    } // end if we're in spawning
                    break;

                case TestManagerStates._RepeatMap:
                    {
                        ProcessRepeatMap();
                    } // end if repeat map
                    break;

                case TestManagerStates._ErrorTest:
                    {
                        ProcessErrorTest();
                    } // end case error test
                    break;
            } // end switch on the test manager state
        } // end ProcessStates

        #endregion

        #region ACTIVE_OBJECT

        /// <summary>
        /// Process the command queue from the main GUI thread.  Because we've exposed desired
        /// functionality in the class as virtually asynchronous, the main GUI thread doesn't block
        /// when awaiting a command response from SC.  Instead, we get the command, and forward it
        /// onto the test manager for thread safe operation.
        /// </summary>
        private void ProcessMessageQueue()
        {
            // Count is read outside the lock. The producers only enqueue under the lock and this
            // thread is the only one that dequeues, so a nonzero count still holds once the lock
            // is taken.
            if (messageQueue.Count > 0)
            {
                lock (messageQueue)
                {
                    TestManagerCommand command = messageQueue.Dequeue();

                    switch (command.command)
                    {
                        case TestManagerCommands._StartMapRepeat:
                            {
                                mapListMode = false;
                                roomIndex = 0;

                                mapRepeatPathString = (String)command.data;

                                mapRepeatState = MapRepeatState._Active;
                                testManagerState = TestManagerStates._RepeatMap;
                                // Set to true so the first IDLE, before any scan has run, reports
                                // no _MapSuccess.
                                mapError = true;
                                // pending false makes the first IDLE poll load a map right away.
                                pending = false;

                                initialTime = (uint)(PrivoVan.HighResClock.TicksToMs(
                                    PrivoVan.HighResClock.NowTicks));

                                raise_MapRepeatStateEvent(MapRepeatState._Active, null);
                            } // end if start command
                            break;

                        case TestManagerCommands._StopMapRepeat:
                            {
                                mapRepeatState = MapRepeatState._NotActive;
                                testManagerState = TestManagerStates._Idle;

                                raise_MapRepeatStateEvent(MapRepeatState._NotActive, null);
                            } // end if stop command
                            break;

                        case TestManagerCommands._StartErrorTest:
                            {
                                mapListMode = false;
                                errorResponseDefinitionFilePathString = (String)command.data;
                                errorTestState = ErrorTestState._Initializing;
                                testManagerState = TestManagerStates._ErrorTest;
                                errorTestCounter = 0;
                            } // end if start error test command
                            break;

                        case TestManagerCommands._StopErrorTest:
                            {
                                errorTestState = ErrorTestState._Cancelling;
                            } // end if stop error test command
                            break;

                        case TestManagerCommands._StartMapList:
                            {
                                mapListMode = true;
                                // The caller's list is kept by reference. Changes made to it later
                                // will affect which maps get loaded.
                                mapList = (List<String>)command.data;
                                mapListIndex = 0;
                                mapListSize = (uint)mapList.Count;

                                testManagerState = TestManagerStates._RepeatMap;
                                mapError = true;
                                pending = false;
                                roomIndex = 0;

                                initialTime = (uint)(PrivoVan.HighResClock.TicksToMs(
                                    PrivoVan.HighResClock.NowTicks));

                                raise_MapRepeatStateEvent(MapRepeatState._Active, null);
                            } // end if case start map list
                            break;

                        default:
                            break;
                    } // end switch on the command received
                } // end lock
            } // end if messages are pending
        } // end ProcessMessageQueue


        /// <summary>
        /// Thread management functions...
        /// </summary>
        private void ActiveObjectLoop()
        {
            // ProcessStates runs before the queue, so a command takes effect on the next loop
            // pass, about 10 ms or more later.
            isRunning = true;
            while (run)
            {
                ProcessStates();
                ProcessMessageQueue();
                System.Threading.Thread.Sleep(10);
            } // end while we're not supposed to stop running

            isRunning = false;
        } // end ActiveObjectLoop

        #endregion

        #region PUBLIC

        /// <summary>
        /// Public interface to add an error test to the command queue
        /// 
        /// RPC Command
        /// Asynchronous
        /// </summary>
        /// <param name="testDefinitionFilePath"></param>
        /// <returns></returns>
        public bool StartErrorTest(String testDefinitionFilePath)
        {
            lock (messageQueue)
            {
                TestManagerCommand command = new TestManagerCommand();
                command.command = TestManagerCommands._StartErrorTest;
                command.data = testDefinitionFilePath;

                if (!CommandAllowed(command))
                {
                    return false;
                } // end if command isn't allowed

                messageQueue.Enqueue(command);
                return true;
            }
        } // end StartErrorTest

        /// <summary>
        /// Public interface to add a stop error test command to the command queue
        /// 
        /// RPC Command
        /// Asynchronous
        /// </summary>
        /// <returns></returns>
        public bool StopErrorTest()
        {
            lock (messageQueue)
            {
                TestManagerCommand command = new TestManagerCommand();
                command.command = TestManagerCommands._StopErrorTest;

                if (!CommandAllowed(command))
                {
                    return false;
                } // end if command isn't allowed

                messageQueue.Enqueue(command);
                return true;
            }
        } // end StopErrorTest


        /// <summary>
        /// Public method to add a StartMapRepeat command
        /// </summary>
        /// <returns></returns>
        public bool StartMapRepeat(String mapPath, bool cycleMux, List<int> roomMask, bool xdr)
        {
            lock(messageQueue)
            {
                // xdrMap is written even when the command is then refused. That changes the map
                // format for any repeat that is already running.
                xdrMap = xdr;

                TestManagerCommand command = new TestManagerCommand();
                command.command = TestManagerCommands._StartMapRepeat;
                command.data = mapPath;

                if (!CommandAllowed(command))
                {
                    return false;
                } // end if command isn't allowed

                this.cycleMux = cycleMux;
                this.roomMask = roomMask;
                messageQueue.Enqueue(command);
                return true;
            }
        } // end StartMapRepeat


        public bool StartMapList(List<string> maps, bool xdr)
        {
            if (maps != null && maps.Count == 0)
            {
                return false;
            } // end if no maps to load

            lock (messageQueue)
            {
                xdrMap = xdr;

                TestManagerCommand command = new TestManagerCommand();
                command.command = TestManagerCommands._StartMapList;
                command.data = maps;

                if (!CommandAllowed(command))
                {
                    return false;
                } // end if command isn't allowed

                messageQueue.Enqueue(command);
                return true;
            }
        } // end StartMapList

 
        /// <summary>
        /// Public method to add a StopMapRepeat command
        /// </summary>
        /// <returns></returns>
        public bool StopMapRepeat()
        {
            lock(messageQueue)
            {
                TestManagerCommand command = new TestManagerCommand();
                command.command = TestManagerCommands._StopMapRepeat;

                if (!CommandAllowed(command))
                {
                    return false;
                } // end if command isn't allowed

                messageQueue.Enqueue(command);
                return true;
            }
        } // end StopMapRepeat

        /// <summary>
        /// Public method to store the test params to be used in the report.
        /// </summary>
        /// <param name="tester"></param>
        /// <param name="site"></param>
        public void SetReportParameters(String tester, String site, String description)
        {
            reportTester = tester;
            reportSite = site;
            this.description = description;
        } // end SetReportParameters

        #endregion

        #region INTERNAL
        
        /// <summary>
        /// Public method to spawn the thread for the tester
        /// Threaded_Active_Object
        /// </summary>
        /// <returns></returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool StartupTestManager()
        {
            // run is cleared by ShutdownTestManager; until then later calls return false.
            if (run)
            {
                return false;
            }
            else
            {
                activeObjectThread = new Thread(ActiveObjectLoop);
                run = true;
                activeObjectThread.Start();
                return true;
            } // end else not running
        } // end StartupTestManager


        [return: MarshalAs(UnmanagedType.U1)]
        private bool CommandAllowed(TestManagerCommand command)
        {
            bool ret = false;

            //Don't accept commands if any messages are pending
            //(For the case of two fast stop commands to map repeat, the
            //second command arrives after the manager is out of MAP_REPEAT state.
            //For the case of two map repeat commands, the first arrives while the
            //manager is in IDLE --> BUG!)
            if (messageQueue.Count > 0)
            {
                return false;
            } // end if commands are pending

            switch (command.command)
            {
                case TestManagerCommands._StartMapRepeat:
                    {
                        // Commands are accepted only from a matching state. The state is read on
                        // the caller's thread while the loop thread may be changing it.
                        ret = (testManagerState == TestManagerStates._Idle) ? true : false;
                    } // end if command to start map
                    break;

                case TestManagerCommands._StopMapRepeat:
                    {
                        ret = (testManagerState == TestManagerStates._RepeatMap) ? true : false;
                    } // end if command to stop map
                    break;

                case TestManagerCommands._StartErrorTest:
                    {
                        ret = (testManagerState == TestManagerStates._Idle) ? true : false;
                    } // end if command to start map
                    break;

                case TestManagerCommands._StopErrorTest:
                    {
                        ret = (testManagerState == TestManagerStates._ErrorTest) ? true : false;
                    } // end if command to stop map
                    break;

                case TestManagerCommands._StartMapList:
                    {
                        ret = (testManagerState == TestManagerStates._Idle) ? true : false;
                    } // end if command to start map list
                    break;

                default:
                    ret = false;
                    break;
            } // end switch

            return ret;
        } // end CommandAllowed


        [return: MarshalAs(UnmanagedType.U1)]
        private bool ClearSCTErrors()
        {
            SCT.SCTErrorCondition_m errorCondition = null;
            SCT.SCTErrorCode code = null;
            short errorCode;

            errorCondition = new SCT.SCTErrorCondition_m();
            // A zero slice with default power and fiber-pass-through structures resets the SCT
            // injected-error condition.
            errorCondition.timeSlice = 0;
            errorCondition.power = new SCT.SCTPower_m();
            errorCondition.fiberPassThru = new SCT.SCTFiberPassThru_m();

            code = sct.SetErrorCondition(errorCondition, true);
            if (code.error)
            {
                errorCode = code.errorCode;
                raise_ErrorTestStateEvent(ErrorTestState._Executing,
                    "Error ClearSCTErrors() : " + errorCode.ToString());
            } // end if error

            return (!code.error) ? true : false;
        } // end ClearSCTErrors


        /// <summary>
        /// Switch beamlines if necessary
        /// </summary>
        private void GoToNextRoom()
        {
            // With cycling on, the beamlines in roomMask are selected in order, one per call,
            // wrapping back to the first. An empty mask leaves the beamline as it is.
            if (cycleMux && (roomMask.Count > 0))
            {
                sc.SelectBeamline(roomMask[roomIndex]);

                roomIndex++;

                if (roomIndex >= roomMask.Count)
                {
                    roomIndex = 0;
                } // end if index is out of range
            } // end if need to switch beamline
        } // end GoToNextRoom

        #endregion


        #region MEMBERS_AND_DISPOSAL

        /// <summary>
        /// The test manager drives the given scanning-controller client and tester; it takes the layer records
        /// from the data-recorder server and the failure causes from the client.
        /// </summary>
        public TestManager(RpcClient sc, SCT sct)
        {
            this.sc = sc;
            this.sct = sct;
            messageQueue = new Queue<TestManagerCommand>();
            mapManager = new MapManager();
            reportManager = new ReportManager();
            roomMask = new List<int>();
            testManagerState = TestManagerStates._Spawning;
            mapRepeatState = MapRepeatState._NotActive;
            errorTestState = ErrorTestState._NotActive;
            failureCause = "";
            sc.FailureCauseEvent += FailureCauseHandler;
            RpcPBSDRServer.DataEvent += SC_DatabaseHandler;
        }

        /// <summary>
        /// Stops the test manager's thread and lets go of the client's and the server's events.
        /// </summary>
        public void ShutdownTestManager()
        {
            run = false;
            if (activeObjectThread != null)
            {
                activeObjectThread.Join();
            }
            sc.FailureCauseEvent -= FailureCauseHandler;
            RpcPBSDRServer.DataEvent -= SC_DatabaseHandler;
        }

        ~TestManager()
        {
            Dispose(false);
        } // end finalizer

        protected virtual void Dispose(bool disposing)
        {
        } // end Dispose

        #endregion

    } // end class TestManager
} // end namespace
