/*
 * Runs the board tester's test stages, one method each, against the I3200, the M10 and, for
 * external calibration, a Keithley source. Each stage resets its display, lights its LED yellow,
 * drives hardware through set, initiate and collect calls, and judges readings against tolerance
 * fields. It then fills its grid and builds a header string with a matching comma-separated data
 * string, stores its pass flag and turns the LED lime or red. Cancel and comms failures return at
 * once, leaving the LED yellow and the pass flag unset. Collect calls overwrite the shared
 * m10IOState and i3200IOState, so each reading is used straight after its collect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan {
    public partial class VALBEZA_I3200BoardTester : VALBEZABoardTester {

        //====================//====================//====================//====================
        TestErrors RunActuatorTest() {
            // Stays true until any check fails; it decides ActuatorPass, the LED colour and
            // whether TestFail or None is returned.
            bool Pass = true;

            InitializeActuator();
            // Invoke runs the delegate on the form's thread and waits for it, so the LED and grid
            // show the running state before any hardware is touched.
            Invoke(new MethodInvoker(delegate() 
            {
                ActuatorLED.OnColor = Color.Yellow;
                ActuatorLED.Value = true;
            }));
            Invoke(new MethodInvoker(delegate() 
            {
                ActuatorDataGrid.Rows[0].Cells[1].Style.BackColor = Color.Yellow;
            }));

            // Three header columns; the data string later gets three fields in the same order:
            // enable switch, then the actuator B row, then the actuator A row.
            ActuatorHeaderString = "Actuator_Enable," +
                                    "Actuator_Position_OUT," +
                                    "Actuator_Position_IN,";
            ActuatorDataString = "";

            if (_Cancel)
                return TestErrors.Cancelled;

            //check actuator enable switch
            bool actuatorEnablePass = true;
            // Enable switch check, step one: with the relay driven false, M10 digital input 3 must
            // read false after a 50 ms wait. Step two drives it true and expects true. A wrong
            // reading in either step fails the enable row, but the test goes on.
            if (!ActuateI3200Relay(false))//move down
                return TestErrors.CommsError;
            Thread.Sleep(50);
            if (_Cancel)
                return TestErrors.Cancelled;
            // Each M10 reading needs InitiateM10 before CollectM10IOSample; the collect refreshes
            // m10IOState, whose digIn[3] is read next.
            if (!InitiateM10())
                return TestErrors.CommsError;
            if (!CollectM10IOSample())
                return TestErrors.CommsError;
            if (m10IOState.digIn[3])
            {
                actuatorEnablePass = false;
                Pass = false;
            }
            if (!ActuateI3200Relay(true))//move up
                return TestErrors.CommsError;
            if (_Cancel)
                return TestErrors.Cancelled;
            // Only 2 ms here, against 50 ms after the first relay move, before the input must read
            // true.
            Thread.Sleep(2);
            if (!InitiateM10())
                return TestErrors.CommsError;
            if (!CollectM10IOSample())
                return TestErrors.CommsError;
            if (!m10IOState.digIn[3])
            {
                actuatorEnablePass = false;
                Pass = false;
            }
            if (_Cancel)
                return TestErrors.Cancelled;
            Invoke(new MethodInvoker(delegate()
            {//write to interface
                ActuatorDataGrid.Rows[0].Cells[1].Style.BackColor = (actuatorEnablePass ? Color.Lime : Color.Red);
                ActuatorDataGrid.Rows[0].Cells[1].Value = (actuatorEnablePass ? "PASS" : "FAIL");
                // The data field is appended inside the delegate; since Invoke waits, it lands
                // before the B and A results are added.
                ActuatorDataString += (actuatorEnablePass ? "PASS," : "FAIL,");
            }));
            Invoke(new MethodInvoker(delegate()
            {
                ActuatorDataGrid.Rows[1].Cells[1].Style.BackColor = Color.Yellow;
                ActuatorDataGrid.Rows[2].Cells[1].Style.BackColor = Color.Yellow;
            }));

            //set up switch positions and expected results
            bool[,] switchPositions = new bool[,]{//j100UIOState "volts" : dIn[6 and 7] 
            {true,false},
            {false,true}};
            bool[,] switchExpectations = new bool[,]{ //i3200IOState "digital" : dIn[14 and 15]
            {true,false},
            {false,true}};

            //check actuator positions
            bool actuatorBPass = true, actuatorAPass = true;
            // Row i of switchPositions is written to M10 digital outputs 2 and 3, and row i of
            // switchExpectations gives the required actuatorB and actuatorA readings. Row 0 sets
            // output 2 true and 3 false and expects B true, A false; row 1 is the reverse.
            for (int i = 0; i < switchPositions.GetLength(0); i++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                if (!SetM10Digital(2, switchPositions[i, 0]) ||//actuator enable B
                    !SetM10Digital(3, switchPositions[i, 1]))//actuator enable A
                    return TestErrors.CommsError;
                if (!InitiateM10())
                    return TestErrors.CommsError;
                Thread.Sleep(100);

                if (!CollectI3200IOSample())
                    return TestErrors.CommsError;
                // A mismatch fails only that actuator's row. The flags are reported after the
                // loop, so a failure in step 0 is not cleared by a match in step 1.
                if (i3200IOState.digital.actuatorB != switchExpectations[i, 0])
                {
                    actuatorBPass = false;
                    Pass = false;
                }
                if (i3200IOState.digital.actuatorA != switchExpectations[i, 1])
                {
                    actuatorAPass = false;
                    Pass = false;
                }
            }

            // B is appended before A, matching grid rows 1 and 2 that were set yellow earlier.
            if (actuatorBPass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorDataGrid.Rows[1].Cells[1].Style.BackColor = Color.Lime;
                    ActuatorDataGrid.Rows[1].Cells[1].Value = "PASS";
                    ActuatorDataString += "PASS,";
                }));
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorDataGrid.Rows[1].Cells[1].Style.BackColor = Color.Red;
                    ActuatorDataGrid.Rows[1].Cells[1].Value = "FAIL";
                    ActuatorDataString += "FAIL,";
                }));
            }
            if (actuatorAPass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorDataGrid.Rows[2].Cells[1].Style.BackColor = Color.Lime;
                    ActuatorDataGrid.Rows[2].Cells[1].Value = "PASS";
                    ActuatorDataString += "PASS,";
                }));
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorDataGrid.Rows[2].Cells[1].Style.BackColor = Color.Red;
                    ActuatorDataGrid.Rows[2].Cells[1].Value = "FAIL";
                    ActuatorDataString += "FAIL,";
                }));
            }

            // ActuatorPass is set only here; the early returns above do not touch it.
            ActuatorPass = Pass;
            if (Pass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorLED.OnColor = Color.Lime;
                }));
                return TestErrors.None;
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ActuatorLED.OnColor = Color.Red;
                }));
                return TestErrors.TestFail;
            }
        }

        //====================//====================//====================//====================
        TestErrors RunHighVoltageTest() {
            // Sweeps the command over ten steps of maxExternalHV and checks each step against an
            // internal bias readback and an external M10 reading. Every exit once the sweep starts
            // goes through a zero-volt setting.
            bool Pass = true;

            InitializeHighVoltage();
            Invoke(new MethodInvoker(delegate() 
            {
                HighVoltageLED.OnColor = Color.Yellow;
                HighVoltageLED.Value = true;
            }));

            if (_Cancel)
                return TestErrors.Cancelled;

            HighVoltageHeaderString = "";
            // Ten steps of seven columns, 70 in all, labelled by percent: p = 0 gives "HV_10%_"
            // and p = 9 gives "HV_100%_". Each sweep step later appends seven data fields in this
            // same order.
            for (int p = 0; p < 10; p++) {
                string str = "HV_" + ((int)((p + 1.0) * 10.0)).ToString() + "%_";
                HighVoltageHeaderString += str + "Output,";
                HighVoltageHeaderString += str + "Internal_Readback,";
                HighVoltageHeaderString += str + "Internal_%Error,";
                HighVoltageHeaderString += str + "Internal_Pass,";
                HighVoltageHeaderString += str + "External_Readback,";
                HighVoltageHeaderString += str + "External_%Error,";
                HighVoltageHeaderString += str + "External_Validation,";
            }
            HighVoltageDataString = "";


            //test internal power supply
            if (!SetI3200Voltage(false, 0))//dac: hv_gate_relay_ctl, internal_ps_v
                return TestErrors.CommsError;
            if (_Cancel)
                return TestErrors.Cancelled;
            Thread.Sleep(2000);//delay for external power supply settling
            if (_Cancel)
                return TestErrors.Cancelled;
            if (!GetI3200Value())//adc: bias_readback
                return TestErrors.CommsError;
            // The first argument is true only here; every setting inside the sweep and on the way
            // out passes false.
            if (!SetI3200Voltage(true, i3200.value.maxExternalHV))//dac: hv_gate_relay_ctl, internal_ps_v
                return TestErrors.CommsError;

            //set up test voltages
            double[] testVoltages = new double[10];
            // Steps run from 10% to 100% of maxExternalHV; with a maximum of 1000 they are 100,
            // 200, up to 1000. If the maximum is zero, every step is zero, the percent errors
            // below divide zero by zero, and both checks fail on NaN.
            for (int i = 0; i < testVoltages.Length; i++)
                testVoltages[i] = ((i + 1) / 10.0) * i3200.value.maxExternalHV;

            Invoke(new MethodInvoker(delegate()
            {
                HighVoltageLED.OnColor = Color.Yellow;
            }));

            // mi is built once and reused. It captures the loop variable i itself, and since
            // Invoke waits, each call selects the row of the current step.
            MethodInvoker mi = null;
            for (int i = 0; i < testVoltages.Length; i++)
            {
                if (_Cancel)
                    return HighVoltageOff(TestErrors.Cancelled);

                // j holds this step's index for the result delegate at the end of the loop body.
                int j = i;
                if (mi == null) mi = new MethodInvoker(delegate { HighVoltageDataGrid.Rows[i].Selected = true; });
                Invoke(mi);
                // The cast to short drops any fraction: a step of 150.7 is sent as 150, while the
                // checks below still compare against 150.7.
                if (!SetI3200Voltage(false, (short)testVoltages[i]))
                    return HighVoltageOff(TestErrors.CommsError);
                // With 5 s for the first step and 2 s for each later one, the sweep spends at
                // least 23 s in these sleeps.
                if (i == 0)
                    Thread.Sleep(5000);//delay for external power supply settling
                else
                    Thread.Sleep(2000);//delay for external power supply settling
                if (!GetI3200Voltage())
                    return HighVoltageOff(TestErrors.CommsError);

                if (_Cancel)
                    return HighVoltageOff(TestErrors.Cancelled);

                if (!InitiateM10())
                    return HighVoltageOff(TestErrors.CommsError);
                if (!CollectM10IOSample())
                    return HighVoltageOff(TestErrors.CommsError);
                // M10 analog input 0 is multiplied by 500 before comparison: a reading of 0.98 at
                // a 500 V step gives 490, a fractional error of 0.02.
                double externalPctError = Math.Abs((testVoltages[i] - (m10IOState.volts[0] * 500.0)) / testVoltages[i]);
                // The tolerance is a full-scale term plus a term proportional to the commanded
                // value, divided by 100, in volts. For example, with max 1000, test 500, full-scale
                // 1 and command 2, the tolerance is (1000 + 1000) / 100 = 20 V, which the
                // fractional error times the command must stay below.
                double externalVoltageTolerance = Math.Abs(HV_External_FullScaleTolerance * i3200.value.maxExternalHV + HV_External_CommandTolerance * (testVoltages[i])) / 100.0;
                // Multiplying the fractional error by the positive command gives back the absolute
                // error in volts, so this passes when |command - readback| is strictly below the
                // tolerance. In the 490 example, 10 V against a 20 V tolerance passes.
                bool externalPass = externalPctError * testVoltages[i] < externalVoltageTolerance;
                // The internal check works the same way on i3200BiasReadback, read after
                // GetI3200Voltage, with the internal tolerance fields, still scaled by
                // maxExternalHV.
                double internalPctError = Math.Abs((testVoltages[i] - i3200BiasReadback) / testVoltages[i]);
                double internalVoltageTolerance = Math.Abs(HV_Internal_FullScaleTolerance * i3200.value.maxExternalHV + HV_Internal_CommandTolerance * (testVoltages[i])) / 100.0;
                bool internalPass = internalPctError * testVoltages[i] < internalVoltageTolerance;
                // A failing step clears Pass, but the sweep continues, so every step is logged.
                if (!externalPass || !internalPass)
                    Pass = false;

                // Seven fields per step, in header order. The command is written as the truncated
                // short that was sent, readbacks with three decimals, and errors as percents.
                HighVoltageDataString += ((short)testVoltages[i]).ToString() + ",";
                HighVoltageDataString += String.Format("{0:F3}", i3200BiasReadback) + ",";
                HighVoltageDataString += String.Format("{0:F3}", internalPctError * 100.0) + ",";
                HighVoltageDataString += (internalPass ? "PASS," : "FAIL,");
                HighVoltageDataString += String.Format("{0:F3}", (m10IOState.volts[0] * 500.0f)) + ",";
                HighVoltageDataString += String.Format("{0:F3}", externalPctError * 100.0) + ",";
                HighVoltageDataString += (externalPass ? "PASS," : "FAIL,");

                // Row j gets the internal readback and percent error in cells 1 and 2, and the raw
                // M10 reading and external percent error in cells 3 and 4. Only cells 2 and 4 take
                // their colour from the result.
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    HighVoltageDataGrid.Rows[j].Cells[1].Style.BackColor = Color.Lime;
                    HighVoltageDataGrid.Rows[j].Cells[1].Value = i3200BiasReadback.ToString();
                    HighVoltageDataGrid.Rows[j].Cells[2].Style.BackColor = (internalPass ? Color.Lime : Color.Red);
                    HighVoltageDataGrid.Rows[j].Cells[2].Value = String.Format("{0:F3}", internalPctError * 100.0);
                    HighVoltageDataGrid.Rows[j].Cells[3].Style.BackColor = Color.Lime;
                    HighVoltageDataGrid.Rows[j].Cells[3].Value = m10IOState.volts[0].ToString() + " - Pass";
                    HighVoltageDataGrid.Rows[j].Cells[4].Style.BackColor = (externalPass ? Color.Lime : Color.Red);
                    HighVoltageDataGrid.Rows[j].Cells[4].Value = String.Format("{0:F3}", externalPctError * 100.0);
                }));
            }

            // This is reached only when all ten steps finish. A cancel or comms error inside the
            // sweep returns through HighVoltageOff, which also commands zero volts.
            if (!SetI3200Voltage(false, 0))
                return TestErrors.CommsError;

            // Reached only after the final zero setting succeeds.
            HighVoltagePass = Pass;
            if (Pass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    HighVoltageLED.OnColor = Color.Lime;
                }));
                return TestErrors.None;
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    HighVoltageLED.OnColor = Color.Red;
                }));
                return TestErrors.TestFail;
            }
        }

        // Commands zero volts as the sweep ends early, so the board is not left at its last step.
        // A failed zero setting is reported as a comms error, even after a cancel.
        TestErrors HighVoltageOff(TestErrors error) {
            return SetI3200Voltage(false, 0) ? error : TestErrors.CommsError;
        }

        //====================//====================//====================//====================
        TestErrors RunGatesTest() {
            // Tests the gate input through each trigger connector under two relay settings from
            // the M10.
            bool Pass = true;

            InitializeGates();

            if (_Cancel)
                return TestErrors.Cancelled;

            Invoke(new MethodInvoker(delegate() 
            {
                GatesLED.OnColor = Color.Yellow;
                GatesLED.Value = true;
            }));

            // Two columns, one per connector in testConnector order: Optical first, then BNC.
            GatesHeaderString = "Gates_Fiber_Result,Gates_BNC_Result,";
            GatesDataString = "";

            VALBEZA_I3200Board.TriggerConnector[] testConnector = new VALBEZA_I3200Board.TriggerConnector[2]{VALBEZA_I3200Board.TriggerConnector.Optical, VALBEZA_I3200Board.TriggerConnector.BNC};
            bool[,] testChannel = new bool[,]{//j100UIOState "volts": dIn[0 and 1]
            {false, true},
            {true, false}};
            // expected is indexed [connector, relay row]. With Optical, relay row 0 (external
            // false, internal true) must read gate true and row 1 false; with BNC the expectations
            // swap.
            bool[,] expected = new bool[,]{//i3200IOState "digital" : dIn[12]
            {true, false},
            {false, true}};

            MethodInvoker mi1 = null, mi2 = null, mi3 = null;
            for (int j = 0; j < testConnector.Length; j++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                // mi1 is built once and captures the loop variable j, so each Invoke selects the
                // current connector's row.
                if (mi1 == null) mi1 = new MethodInvoker(delegate { GatesDataGrid.Rows[j].Selected = true; });
                Invoke(mi1);
                // The connector is chosen and the I3200 initiated once per connector, before both
                // relay settings are applied.
                if (!SetI3200TriggerConnector(testConnector[j]))//i3200
                    return TestErrors.CommsError;
                if (!InitiateI3200())
                    return TestErrors.CommsError;

                bool gatesPass = true;
                for (int i = 0; i < testChannel.GetLength(0); i++)
                {
                    if (_Cancel)
                        return TestErrors.Cancelled;

                    if (!SetM10Digital(0, testChannel[i, 0]) ||//gates external relay
                        !SetM10Digital(1, testChannel[i, 1]))//gates internal relay
                        return TestErrors.CommsError;
                    if (!InitiateM10())
                        return TestErrors.CommsError;
                    System.Threading.Thread.Sleep(500);//handle relay delay
                    if (!CollectI3200IOSample())
                        return TestErrors.CommsError;
                    // A wrong reading at either relay setting fails this connector's column; the
                    // other connector is still tested.
                    if (i3200IOState.digital.gate != expected[j, i])
                    {
                        gatesPass = false;
                        Pass = false;
                    }
                }
                GatesDataString += (gatesPass ? "PASS," : "FAIL,");

                if (gatesPass)
                {
                    if (mi2 == null) mi2 = new MethodInvoker(delegate()
                    {//write to interface
                        GatesDataGrid.Rows[j].Cells[1].Style.BackColor = Color.Lime;
                        // The cell shows the gate bit from the last sample only, taken at the
                        // second relay setting.
                        GatesDataGrid.Rows[j].Cells[1].Value = (i3200IOState.digital.gate == true ? "1" : "0") + " - Pass";
                    });
                    Invoke(mi2);
                }
                else
                {
                    if (mi3 == null) mi3 = new MethodInvoker(delegate()
                    {//write to interface
                        GatesDataGrid.Rows[j].Cells[1].Style.BackColor = Color.Red;
                        GatesDataGrid.Rows[j].Cells[1].Value = (i3200IOState.digital.gate == true ? "1" : "0") + " - Fail";
                    });
                    Invoke(mi3);
                }
            }

            GatesPass = Pass;
            if (Pass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    GatesLED.OnColor = Color.Lime;
                }));
                return TestErrors.None;
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    GatesLED.OnColor = Color.Red;
                }));
                return TestErrors.TestFail;
            }
        }

        //====================//====================//====================//====================
        TestErrors RunCalibrationCheck() {
            // Reads back the 32 channel gains and, only when all are in range, saves them with
            // SaveI3200Calibration.
            bool Pass = true;

            InitializeCalibrationCheck();

            if (_Cancel)
                return TestErrors.Cancelled;

            Invoke(new MethodInvoker(delegate() 
            {
                CalibrationCheckLED.OnColor = Color.Yellow;
                CalibrationCheckLED.Value = true;
            }));

            CalibrationCheckHeaderString = "";
            CalibrationCheckDataString = "";

            // SetTestMux returns a TestErrors; any result other than None is reported here as a
            // comms error.
            if (SetTestMux(-1) != TestErrors.None)
                return TestErrors.CommsError;

            if (_Cancel)
                return TestErrors.Cancelled;

            //read back i3200 calibration
            if (!GetI3200Calibration())
                return TestErrors.CommsError;

            //save results
            double[] calibration = new double[32];
            // Each gain is logged with three decimals under a one-based channel column and checked
            // against the inclusive range from CalibrationCheck_LowTolerance to
            // CalibrationCheck_HighTolerance, so a value equal to either limit passes. A cancel
            // mid-loop returns with the strings half built.
            for (int i = 0; i < 32; i++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                calibration[i] = i3200.calibration.gain[i];

                CalibrationCheckHeaderString += "CalibrationCheck_Channel" + (i+1).ToString() + ",";
                CalibrationCheckDataString += String.Format("{0:F3}", calibration[i]) + ",";

                if (calibration[i] < CalibrationCheck_LowTolerance || 
                    calibration[i] > CalibrationCheck_HighTolerance)
                    Pass = false;
            }
            Invoke(new MethodInvoker(delegate
            {
                int j = 0;
                // The grid holds two channels per row: row j gets index 2j in cell 1 and 2j + 1 in
                // cell 3, so row 3 shows indices 6 and 7 (channels 7 and 8). i only counts off the
                // 16 rows.
                for (int i = 0; i < 32; i += 2, j++) {
                    CalibrationCheckDataGrid.Rows[j].Cells[1].Value = String.Format("{0:F3}", calibration[j * 2]);
                    CalibrationCheckDataGrid.Rows[j].Cells[3].Value = String.Format("{0:F3}", calibration[1 + j * 2]);
                }
            }));

            // The flag and result column are set before the save. A failed save therefore returns
            // CommsError with CalibrationCheckPass already true and the LED still yellow.
            CalibrationCheckPass = Pass;

            CalibrationCheckHeaderString += "CalibrationCheck_Result,";
            CalibrationCheckDataString += (Pass ? "PASS," : "FAIL,");

            // Gains are saved only on a pass; a failing check writes nothing.
            if (Pass)
            {
                //save calibration to eeprom
                if (!SaveI3200Calibration())
                    return TestErrors.CommsError;

                MethodInvoker mi1 = null;
                if (mi1 == null) mi1 = new MethodInvoker(delegate
                {//write to interface
                    CalibrationCheckLED.OnColor = Color.Lime;
                });
                Invoke(mi1);
                return TestErrors.None;
            }
            else
            {
                MethodInvoker mi2 = null;
                if (mi2 == null) mi2 = new MethodInvoker(delegate
                {//write to interface
                    CalibrationCheckLED.OnColor = Color.Red;
                });
                Invoke(mi2);
                return TestErrors.TestFail;
            }
        }

        //====================//====================//====================//====================
        TestErrors RunZeroCurrentNoise() {
            // Measures each channel's average and noise with no source applied, once per
            // capacitor, from 100 samples each.
            bool Pass = true;

            InitializeZeroCurrentNoise();

            if (_Cancel)
                return TestErrors.Cancelled;

            Invoke(new MethodInvoker(delegate() 
            {
                ZeroCurrentNoiseLED.OnColor = Color.Yellow;
                ZeroCurrentNoiseLED.Value = true;
            }));

            ZeroCurrentNoiseHeaderString = "";
            ZeroCurrentNoiseDataString = "";

            // Holds one sample per read; it is replaced by a new array for the big capacitor pass.
            VALBEZA_I3200Board.DeviceDataOut[] data;

            if (SetTestMux(-1) != TestErrors.None)
                return TestErrors.CommsError;
            if (_Cancel)
                return TestErrors.Cancelled;

            // Small capacitor pass: capacitor 0 and SetI3200Period(0.1f), a 100 ms wait, then 100
            // samples 100 ms apart, about 10 s of sleeps plus comms time.
            bool smallCapSuccess = true;
            Invoke(new MethodInvoker(delegate() { ZeroCurrentNoiseSmallCapGraph.CaptionBackColor = Color.Yellow; }));
            if (!SetI3200Capacitor(0))
                return TestErrors.CommsError;
            if (!SetI3200Period(0.1f))
                return TestErrors.CommsError;
            if (_Cancel)
                return TestErrors.Cancelled;
            System.Threading.Thread.Sleep(100);

            int samples = 100;
            data = new VALBEZA_I3200Board.DeviceDataOut[samples];
            for (int i = 0; i < samples; i++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                if (!CollectI3200IOSample())
                    return TestErrors.CommsError;
                // Each sample is stored as read from i3200IOState, which the next collect
                // replaces.
                data[i] = i3200IOState;
                System.Threading.Thread.Sleep(100);
            }
            ZeroCurrentNoiseSmallCap = new double[32];
            ZeroCurrentAvgSmallCap = new double[32];
            for (int j = 0; j < 32; j++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                // For each channel, each sample's data[j] is divided by its time. rms() of the 100
                // ratios becomes the noise value, and mean() becomes the average.
                double[] d = new double[samples];
                for (int i = 0; i < samples; i++)
                    d[i] = data[i].data[j] / data[i].time;

                ZeroCurrentNoiseSmallCap[j] = new statistics(d).rms();
                ZeroCurrentAvgSmallCap[j] = new statistics(d).mean();

                ZeroCurrentNoiseHeaderString += "ZeroCurrent_SmallCap_Channel" + (j + 1).ToString() + "_Avg,";
                ZeroCurrentNoiseDataString += String.Format("{0:E5}", ZeroCurrentAvgSmallCap[j]) + ",";
                ZeroCurrentNoiseHeaderString += "ZeroCurrent_SmallCap_Channel" + (j+1).ToString() + "_Noise,";
                ZeroCurrentNoiseDataString += String.Format("{0:E5}", ZeroCurrentNoiseSmallCap[j]) + ",";

                // A channel fails if its noise is at or above the tolerance, or if its average is
                // not strictly between the low and high limits. Unlike the calibration check,
                // equality with a limit fails here.
                if ((ZeroCurrentNoiseSmallCap[j] >= ZeroCurrentNoise_SmallCap_Tolerance) ||
                    (ZeroCurrentAvgSmallCap[j] <= ZeroCurrentAverage_SmallCap_LowTolerance) ||
                    (ZeroCurrentAvgSmallCap[j] >= ZeroCurrentAverage_SmallCap_HighTolerance))
                {
                    smallCapSuccess = false;
                    Pass = false;
                }
            }

            ZeroCurrentNoiseHeaderString += "ZeroCurrent_SmallCap_Result,";
            ZeroCurrentNoiseDataString += (smallCapSuccess ? "PASS," : "FAIL,");

            Invoke(new MethodInvoker(delegate()
            {
                // This grid has one channel per row: rows i and i + 1 get averages i and i + 1 in
                // cell 1 with eight decimals, and the step of 2 still covers all 32 rows.
                for (int i = 0; i < 32; i += 2)
                {
                    ZeroCurrentDataGrid.Rows[i].Cells[1].Value = String.Format("{0:F8}", ZeroCurrentAvgSmallCap[i]);
                    ZeroCurrentDataGrid.Rows[i+1].Cells[1].Value = String.Format("{0:F8}", ZeroCurrentAvgSmallCap[i+1]);
                }
            }));

            // The big capacitor pass repeats the small one, with capacitor 1, its own tolerance
            // fields and grid cell 3.
            bool bigCapSuccess = true;
            Invoke(new MethodInvoker(delegate() { ZeroCurrentNoiseBigCapGraph.CaptionBackColor = Color.Yellow; }));

            if (!SetI3200Capacitor(1))
                return TestErrors.CommsError;
            if (!SetI3200Period(0.1f))
                return TestErrors.CommsError;
            if (_Cancel)
                return TestErrors.Cancelled;
            System.Threading.Thread.Sleep(100);

            data = new VALBEZA_I3200Board.DeviceDataOut[samples];
            for (int i = 0; i < samples; i++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                if (!CollectI3200IOSample())
                    return TestErrors.CommsError;
                data[i] = i3200IOState;
                System.Threading.Thread.Sleep(100);
            }
            ZeroCurrentNoiseBigCap = new double[32];
            ZeroCurrentAvgBigCap = new double[32];
            for (int j = 0; j < 32; j++)
            {
                if (_Cancel)
                    return TestErrors.Cancelled;

                double[] d = new double[samples];
                for (int i = 0; i < samples; i++)
                    d[i] = data[i].data[j] / data[i].time;

                ZeroCurrentNoiseBigCap[j] = new statistics(d).rms();
                ZeroCurrentAvgBigCap[j] = new statistics(d).mean();
                
                ZeroCurrentNoiseHeaderString += "ZeroCurrent_BigCap_Channel" + (j+1).ToString() + "_Avg,";
                ZeroCurrentNoiseDataString += String.Format("{0:E5}", ZeroCurrentAvgBigCap[j]) + ",";
                ZeroCurrentNoiseHeaderString += "ZeroCurrent_BigCap_Channel" + (j+1).ToString() + "_Noise,";
                ZeroCurrentNoiseDataString += String.Format("{0:E5}", ZeroCurrentNoiseBigCap[j]) + ",";

                // The same test as for the small capacitor, with the two average limits checked in
                // the other order.
                if ((ZeroCurrentNoiseBigCap[j] >= ZeroCurrentNoise_BigCap_Tolerance) ||
                    (ZeroCurrentAvgBigCap[j] >= ZeroCurrentAverage_BigCap_HighTolerance) ||
                    (ZeroCurrentAvgBigCap[j] <= ZeroCurrentAverage_BigCap_LowTolerance))
                {
                    bigCapSuccess = false;
                    Pass = false;
                }                
            }

            ZeroCurrentNoiseHeaderString += "ZeroCurrent_BigCap_Result,";
            ZeroCurrentNoiseDataString += (bigCapSuccess ? "PASS," : "FAIL,");

            Invoke(new MethodInvoker(delegate()
            {
                for (int i = 0; i < 32; i += 2)
                {
                    ZeroCurrentDataGrid.Rows[i].Cells[3].Value = String.Format("{0:F8}", ZeroCurrentAvgBigCap[i]);
                    ZeroCurrentDataGrid.Rows[i + 1].Cells[3].Value = String.Format("{0:F8}", ZeroCurrentAvgBigCap[i + 1]);
                }
            }));

            // Pass is false if either capacitor pass failed.
            ZeroCurrentNoisePass = Pass;
            if (Pass)
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ZeroCurrentNoiseLED.OnColor = Color.Lime;
                }));
                return TestErrors.None;
            }
            else
            {
                Invoke(new MethodInvoker(delegate()
                {//write to interface
                    ZeroCurrentNoiseLED.OnColor = Color.Red;
                }));
                return TestErrors.TestFail;
            }
        }

        //====================//====================//====================//====================
        /// <summary>
        /// The Keithley sources the calibration current (83.3 nA on rev. 3 boards, else 500 nA)
        /// through the B10 test mux into each channel in turn. For each capacitor every channel's
        /// mean reading (charge over time, as in the zero current test) must lie within that
        /// capacitor's tolerance of the source current.
        /// </summary>
        TestErrors RunExternalCalibration() {
            bool Pass = true;

            InitializeExternalCalibration();

            if (_Cancel)
                return TestErrors.Cancelled;

            Invoke(new MethodInvoker(delegate()
            {
                ExternalCalibrationLED.OnColor = Color.Yellow;
                ExternalCalibrationLED.Value = true;
            }));

            ExternalCalibrationHeaderString = "";
            ExternalCalibrationDataString = "";
            double source = rev3 ? 83.3e-9 : 500e-9;
            // The Keithley is set to source current and measure voltage before Run; a failed Run
            // returns before the I3200 or mux is changed.
            keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
            keithley.SourceLevel = source;
            if (!keithley.Run())
                return TestErrors.KeithleyError;

            ExternalCalibrationAvgSmallCap = new double[32];
            ExternalCalibrationAvgBigCap = new double[32];
            // Index c picks small (0) or big (1) in every array here, so one loop body serves both
            // capacitors; c is also the value passed to SetI3200Capacitor.
            double[][] averages = { ExternalCalibrationAvgSmallCap, ExternalCalibrationAvgBigCap };
            double[] tolerances = { ExternalCalibration_SmallCap_Tolerance, ExternalCalibration_BigCap_Tolerance };
            ScatterGraph[] graphs = { ExternalCalibrationSmallCapGraph, ExternalCalibrationBigCapGraph };
            ScatterPlot[] dataPlots = { ExternalCalibrationSmallCapDataPlot, ExternalCalibrationBigCapDataPlot };
            ScatterPlot[] highPlots = { ExternalCalibrationSmallCapLimitHighPlot, ExternalCalibrationBigCapLimitHighPlot };
            ScatterPlot[] lowPlots = { ExternalCalibrationSmallCapLimitLowPlot, ExternalCalibrationBigCapLimitLowPlot };
            string[] names = { "SmallCap", "BigCap" };
            for (byte c = 0; c < 2; c++)
            {
                bool capacitorPass = true;
                // These delegates capture the loop variable c; Invoke waits, so each one sees the
                // current capacitor.
                Invoke(new MethodInvoker(delegate() { graphs[c].CaptionBackColor = Color.Yellow; }));
                if (!SetI3200Capacitor(c) || !SetI3200Period(0.1f))
                    return KeithleyOff(TestErrors.CommsError);
                for (int j = 0; j < 32; j++)
                {
                    if (_Cancel)
                        return KeithleyOff(TestErrors.Cancelled);
                    // Channel j is selected on the mux, then after 100 ms ten samples of data[j]
                    // over time are averaged.
                    if (SetTestMux(j) != TestErrors.None)
                        return KeithleyOff(TestErrors.CommsError);
                    System.Threading.Thread.Sleep(100);
                    double[] d = new double[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        if (!CollectI3200IOSample())
                            return KeithleyOff(TestErrors.CommsError);
                        d[i] = i3200IOState.data[j] / i3200IOState.time;
                    }
                    averages[c][j] = new statistics(d).mean();
                    ExternalCalibrationHeaderString += "ExternalCalibration_" + names[c] + "_Channel" + (j + 1).ToString() + ",";
                    ExternalCalibrationDataString += String.Format("{0:E5}", averages[c][j]) + ",";
                    // Fails when the average is at or beyond the tolerance from source: with
                    // 500e-9 and a tolerance of 50e-9, 460e-9 passes and 450e-9 fails.
                    if (Math.Abs(averages[c][j] - source) >= tolerances[c])
                    {
                        capacitorPass = false;
                        Pass = false;
                    }
                }
                ExternalCalibrationHeaderString += "ExternalCalibration_" + names[c] + "_Result,";
                ExternalCalibrationDataString += (capacitorPass ? "PASS," : "FAIL,");
                Invoke(new MethodInvoker(delegate()
                {
                    // The limit plots are flat lines at source plus and minus the tolerance, 32
                    // points against PlotXVals, like the data.
                    double[] high = new double[32], low = new double[32];
                    for (int i = 0; i < 32; i++)
                    {
                        high[i] = source + tolerances[c];
                        low[i] = source - tolerances[c];
                    }
                    dataPlots[c].PlotXY(PlotXVals, averages[c]);
                    highPlots[c].PlotXY(PlotXVals, high);
                    lowPlots[c].PlotXY(PlotXVals, low);
                    graphs[c].CaptionBackColor = capacitorPass ? Color.Lime : Color.Red;
                }));
            }
            // The Keithley is stopped before the mux is set back to -1, so a failed mux reset
            // returns CommsError with the source already off.
            if (!keithley.Stop())
                return TestErrors.KeithleyError;
            if (SetTestMux(-1) != TestErrors.None)
                return TestErrors.CommsError;

            ExternalCalibrationPass = Pass;
            Invoke(new MethodInvoker(delegate()
            {
                // Pass is captured by the delegate; it is final by this point.
                ExternalCalibrationLED.OnColor = Pass ? Color.Lime : Color.Red;
            }));
            return Pass ? TestErrors.None : TestErrors.TestFail;
        }

        // Turns the Keithley's output off as the calibration ends early, so it does not go on
        // sourcing current. A failed stop is reported as a Keithley error, even after a cancel.
        TestErrors KeithleyOff(TestErrors error) {
            return keithley.Stop() ? error : TestErrors.KeithleyError;
        }

        /// <summary>
        /// Test 8: the reset/settle sweep over ResetSettleTimePattern is not in the sources (only
        /// its pattern and result fields are), and neither the sequence nor a button runs it.
        /// </summary>
        TestErrors RunResetSettle() {
            // GetMessage maps BadArgument to "Test not available."
            return TestErrors.BadArgument;
        }

        /// <summary>
        /// Returns fixed text for the four listed errors; Cancelled, None and any other value fall
        /// to the default, "Unknown error occurred."
        /// </summary>
        string GetMessage(TestErrors error) {
            switch (error)
            {
                case TestErrors.KeithleyError:
                    return "Keithley driver returned an error.";
                case TestErrors.CommsError:
                    return "Communication error with device occurred.";
                case TestErrors.TestFail:
                    return "Test failed.";
                case TestErrors.BadArgument:
                    return "Test not available.";
                default:
                    return "Unknown error occurred.";
            }
        }
    }
}
