/*
 * Builds two outputs from the I400 tester's result grids and pass/fail LEDs: writeReport appends a
 * tab-aligned text report to `report`, and saveData fills parallel header and value lists for
 * tabular saving. Both walk the same sections in the same order: identification, setup,
 * calibration, zero current, current, external HVPS, internal HVPS, HV zero current, monitor and
 * temperature. The HV sections depend on maxExternalHV and maxSignalHV being nonzero. Where a
 * section is skipped, saveData writes "---" placeholders under fixed names. The two helper classes
 * take their inputs from public fields, so those fields must be set before their method is called.
 */
using System;
using System.Windows.Forms;	    //for DataGridView modification
using System.Drawing;           //for pass/fail LED colors
using System.Collections;		//ArrayList

namespace PrivoVan
{
	public partial class VALBEZA_I400BoardTester : VALBEZABoardTester
	{
		#region save methods

		private sealed partial class ia
		{
			/// <summary>
			/// Appends to `report` and never clears it, so a second call adds a second copy of the
			/// report. Every cell it reads must hold a non-null Value, because ToString or a cast
			/// to AddValue is applied to it directly.
			/// </summary>
			public void writeReport()
			{
				// One row index is reused by every section loop, and each loop resets it to zero.
				int valbeza;
				// Holds each AddValue reading in turn: zero-current means here, and later the raw
				// currents that the ratios divide.
				double mean;
				double rms;

				report += "*** I400 Test Report ***";
				report += "\r\n\r\nSerial Number: " + azi.SerialNumberInput.Text;
				report += "\r\nDate: " + azi.DateInput.Text + " " +  azi.TimeInput.Text;
				report += "\r\nHardware version: " + azi.I400.HardwareVersion;
				report += "\r\nFPGA version: " + azi.I400.FPGAVersion;
				report += "\r\nDevice version: " + azi.I400.DeviceVersion;
				report += "\r\nDiagnostic version: " + PSILib.DiagnosticVersion;
				report += "\r\nTest engineer: " + azi.TesterInput.Text;

				report += "\r\n\r\n---Feature Verification---\r\n" + azi.GetPassed(azi.SetupLED);
				for (valbeza=0; valbeza < azi.SetupDataGrid.Rows.Count; valbeza++)
				{
					report += "\r\n" + azi.SetupDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
						": " + azi.SetupDataGrid.Rows[valbeza].Cells[1].Value.ToString();
				}

				// The LED text follows the heading directly. The header row below spaces its
				// columns with tabs to line up with the data rows.
				report += "\r\n\r\n---Calibration---" + azi.GetPassed(azi.CalibrationLED);
				report += "\r\n\r\nCapacitor\tChannel\t\tGain\r\n-----\t\t-----\t\t-----";
				for(valbeza = 0; valbeza < azi.CalibrationDataGrid.Rows.Count; ++valbeza)
				{
					report += "\r\n" + azi.CalibrationDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
						"\t\t" + azi.CalibrationDataGrid.Rows[valbeza].Cells[1].Value.ToString() +
						"\t\t" + azi.CalibrationDataGrid.Rows[valbeza].Cells[2].Value.ToString();
				}

				report += "\r\n\r\n---Zero Current---" + azi.GetPassed(azi.InitialZeroCurrentLED);
				report += "\r\n\r\nCapacitor\tChannel\t\tMean\t\tRMS\r\n-----\t\t-----\t\t-----\t\t-----";
				for(valbeza = 0; valbeza < azi.ZeroCurrentDataGrid.Rows.Count; ++valbeza)
				{
					// Cells 2 and 3 hold AddValue objects, not text. Dividing by 1.0E-12 prints
					// them in picoamps, so a mean of 3.21E-12 is written as "3.2 pA".
					mean = ((AddValue)azi.ZeroCurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
					rms = ((AddValue)azi.ZeroCurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;
					report += "\r\n" + azi.ZeroCurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
						"\t\t" + azi.ZeroCurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() +
						"\t\t" + string.Format("{0:F1}", mean/1.0E-12) + " pA" +
						"\t\t" + string.Format("{0:F1}", rms/1.0E-12) + " pA";
				}

				report += "\r\n\r\n---Current---" + azi.GetPassed(azi.CurrentLED);
				report += "\r\n\r\nCapacitor\tChannel\t\t100uA Ratio\t" +
					"100nA Ratio\t6.682nA Ratio\r\n-----\t\t-----\t\t-----\t\t-----\t\t-----";
				for(valbeza = 0; valbeza < azi.CurrentDataGrid.Rows.Count; ++valbeza)
				{
					report += "\r\n" + azi.CurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
						"\t\t" + azi.CurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() + "\t\t";
					string identity1 = "";
					string identity2 = "";
					// Rows 0 to 3 have no 100uA reading, so that column prints "n/a" and the
					// 6.682nA ratio comes from Cells[4] over TestCurrents[2]. Later rows take the
					// 100uA ratio from Cells[2] over TestCurrents[0], and their 6.682nA column
					// prints "n/a". For example, 6.5E-9 over 6.682E-9 prints 0.973.
					if(valbeza < 4)
					{
						identity1 = "n/a";
						mean = ((AddValue)azi.CurrentDataGrid.Rows[valbeza].Cells[4].Value).Value;
						double ratio = mean/azi.TestCurrents[2];
						identity2 = string.Format("{0:F3}", ratio);
					}
					else
					{
						mean = ((AddValue)azi.CurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
						double ratio1 = mean/azi.TestCurrents[0];
						identity1 = string.Format("{0:F3}", ratio1);
						identity2 = "n/a";
					}

					// Every row has a 100nA reading in Cells[3], compared with TestCurrents[1].
					mean = ((AddValue)azi.CurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;
					double ratio2 = mean/azi.TestCurrents[1];
					string identity3 = string.Format("{0:F3}", ratio2);
					// The middle column comes from identity3, so the line reads 100uA, 100nA,
					// 6.682nA, matching the header order.
					report += identity1 + "\t\t" + identity3 + "\t\t" + identity2;
				}

				// The external HVPS section is only written when the board reports a nonzero
				// maxExternalHV.
				if(azi.I400.value.maxExternalHV != 0)
				{
					report += "\r\n\r\n---External HVPS---" + azi.GetPassed(azi.ExternalHVPSLED);
					report += "\r\n\r\nOutput Voltage\tExternal Readback Ratio\tInternal " +
						"Readback Ratio\r\n-----\t\t-----\t\t\t-----";
				
					for(valbeza = 0; valbeza < azi.ExternalHVPSDataGrid.Rows.Count; ++valbeza)
					{
						report += "\r\n" +
							azi.ExternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "\t\t";
						double ratio1 = System.Convert.ToDouble(azi.ExternalHVPSDataGrid.Rows[valbeza].Cells[1].Value.ToString()) / 
							System.Convert.ToDouble(azi.ExternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString());
						double ratio2 = System.Convert.ToDouble(azi.ExternalHVPSDataGrid.Rows[valbeza].Cells[2].Value.ToString()) / 
							System.Convert.ToDouble(azi.ExternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString());

						if(double.IsNaN(ratio1) || double.IsInfinity(ratio1))
						{
							report += "n/a\t\t\t";
						}
						else
						{
							report += string.Format("{0:F3}", ratio1) + "\t\t\t";
						}

						if(double.IsNaN(ratio2) || double.IsInfinity(ratio2))
						{
							report += "n/a";
						}
						else
						{
							report += string.Format("{0:F3}", ratio2);
						}
					}
				}
		
				// The internal HVPS section depends on maxSignalHV, not maxExternalHV.
				if(azi.I400.value.maxSignalHV != 0)
				{
					report += "\r\n\r\n---Internal HVPS---" + azi.GetPassed(azi.InternalHVPSLED);
					report += "\r\n\r\nOutput Voltage\tExternal Readback Ratio\tInternal " +
						"Readback Ratio\r\n-----\t\t-----\t\t\t-----";

					for(valbeza = 0; valbeza < azi.InternalHVPSDataGrid.Rows.Count; ++valbeza)
					{
						report += "\r\n" +
							azi.InternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "\t\t";
						double ratio1 = System.Convert.ToDouble(azi.InternalHVPSDataGrid.Rows[valbeza].Cells[1].Value.ToString()) / 
							System.Convert.ToDouble(azi.InternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString());
						double ratio2 = System.Convert.ToDouble(azi.InternalHVPSDataGrid.Rows[valbeza].Cells[2].Value.ToString()) / 
							System.Convert.ToDouble(azi.InternalHVPSDataGrid.Rows[valbeza].Cells[0].Value.ToString());

						if(double.IsNaN(ratio1) || double.IsInfinity(ratio1))
						{
							report += "n/a\t\t\t";
						}
						else
						{
							report += string.Format("{0:F3}", ratio1) + "\t\t\t";
						}

						if(double.IsNaN(ratio2) || double.IsInfinity(ratio2))
						{
							report += "n/a";
						}
						else
						{
							report += string.Format("{0:F3}", ratio2);
						}
					}
				}

				// The HV zero-current section uses the same maxSignalHV test, so it appears
				// exactly when the internal HVPS section does. It uses the same picoamp formatting
				// as the plain zero-current section.
				if(azi.I400.value.maxSignalHV != 0)
				{
					report += "\r\n\r\n---High Voltage Zero Current---" + azi.GetPassed(azi.HVZeroCurrentLED);
					report += "\r\n\r\nCapacitor\tChannel\t\tMean\t\tRMS\r\n-----\t\t-----\t\t-----\t\t----";
					for(valbeza = 0; valbeza < azi.HVZeroCurrentDataGrid.Rows.Count; ++valbeza)
					{
						mean = ((AddValue)azi.HVZeroCurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
						rms = ((AddValue)azi.HVZeroCurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;
						report += "\r\n" + azi.HVZeroCurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
							"\t\t" + azi.HVZeroCurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() +
							"\t\t" + string.Format("{0:F1}", mean/1.0E-12) + " pA" +
							"\t\t" + string.Format("{0:F1}", rms/1.0E-12) + " pA";
					}
				}

				report += "\r\n\r\n---Monitor Voltage Readback---" + azi.GetPassed(azi.MonitorLED);
				report += "\r\n\r\nOutput Voltage\tReadback Ratio\r\n-----\t\t-----";
				for(valbeza = 0; valbeza < azi.MonitorDataGrid.Rows.Count; ++valbeza)
				{
					report += "\r\n" +
						azi.MonitorDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "\t\t";
					// The readback is divided by the output voltage. For example, 4.98 over 5
					// prints 0.996, and an output of 0 prints "n/a".
					double ratio = System.Convert.ToDouble(azi.MonitorDataGrid.Rows[valbeza].Cells[1].Value.ToString()) / 
						System.Convert.ToDouble(azi.MonitorDataGrid.Rows[valbeza].Cells[0].Value.ToString());

					if(double.IsInfinity(ratio) || double.IsNaN(ratio))
					{
						report += "n/a";
					}
					else
					{
						report += string.Format("{0:F3}", ratio);
					}
				}

				report += "\r\n\r\n---Temperature Readback---" + azi.GetPassed(azi.TemperatureLED);
				report += "\r\n\r\nExpected Temperature\tActual Temperature\r\n-----\t\t\t-----";
				for(valbeza = 0; valbeza < azi.TemperatureDataGrid.Rows.Count; ++valbeza)
				{
					// Temperatures are copied as text from the grid with no ratio or reformatting.
					report += "\r\n" + azi.TemperatureDataGrid.Rows[valbeza].Cells[0].Value.ToString() +
						"\t\t" + azi.TemperatureDataGrid.Rows[valbeza].Cells[1].Value.ToString();
				}

				// Ends with a rule line and the tester's name under it, as a sign-off block.
				report += "\r\n\r\n\r\n\r\n\r\n----------------------------------------\r\n";
				report += azi.TesterInput.Text.ToString() + "\r\n\r\n\r\n\r\n";
			}
		}

		/// <summary>
		/// The caller sets tester and supplies the two lists before calling saveData. addHeaders is
		/// written by saveData, not read by it.
		/// </summary>
		private sealed class SaveDataThreadParent
		{
			/// <summary>
			/// headers and data grow in lockstep, so the header at index i names the value at index
			/// i. Every Add to one list is paired with an Add to the other.
			/// </summary>
			public ArrayList headers;
			public ArrayList data;
			public bool addHeaders;
			public VALBEZA_I400BoardTester tester;

			public void saveData()
			{
				double mean;

				// Five fixed identification columns always come first, before any grid data.
				data.Add (tester.TesterInput.Text);
				headers.Add ("tester");
				data.Add (tester.DeviceTypeInput.Text);
				headers.Add ("device_type");
				data.Add (tester.SerialNumberInput.Text);
				headers.Add ("serial_number");
				data.Add (tester.DateInput.Text);
				headers.Add ("date");
				data.Add (tester.TimeInput.Text);
				headers.Add ("time");

				for (int valbeza=0; valbeza < tester.SetupDataGrid.Rows.Count; valbeza++)
				{
					// Each setup row gives two values, from columns 1 and 2. Each header is the
					// lowercased row label, an underscore, and that column's lowercased header
					// text.
					data.Add (tester.SetupDataGrid.Rows[valbeza].Cells[1].Value.ToString ());
					headers.Add (tester.SetupDataGrid.Rows[valbeza].Cells[0].Value.ToString().ToLower() + "_" +
							(tester.SetupDataGrid.Columns[1].HeaderText.ToString()).ToLower());
					data.Add (tester.SetupDataGrid.Rows[valbeza].Cells[2].Value.ToString ());
					headers.Add (tester.SetupDataGrid.Rows[valbeza].Cells[0].Value.ToString().ToLower() + "_" +
								(tester.SetupDataGrid.Columns[2].HeaderText.ToString()).ToLower());
				}
				// A section counts as passed only when its LED's OnColor is exactly Color.Lime. It
				// is stored as the text "True" or "False".
				bool passed = tester.SetupLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("setup_pass");

				for (int valbeza=0; valbeza < tester.CalibrationDataGrid.Rows.Count; valbeza++)
				{
					data.Add(tester.CalibrationDataGrid.Rows[valbeza].Cells[2].Value.ToString());
					// The header is the first three letters of column 0's header, then the row's
					// column 0 value, an underscore, the first four letters of column 1's header,
					// the row's column 1 value, and "_gain". A header text shorter than three or
					// four characters makes Substring throw.
					headers.Add(tester.CalibrationDataGrid.Columns[0].HeaderText.ToString ().Substring(0,3).ToLower () +
						tester.CalibrationDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "_" +
						(tester.CalibrationDataGrid.Columns[1].HeaderText.ToString ()).Substring(0,4).ToLower() +
						tester.CalibrationDataGrid.Rows[valbeza].Cells[1].Value.ToString() + "_gain");
				}
				passed = tester.CalibrationLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("calibration_pass");


				for (int valbeza=0; valbeza < tester.ZeroCurrentDataGrid.Rows.Count; valbeza++)
				{
					mean = ((AddValue)tester.ZeroCurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
					double rms = ((AddValue)tester.ZeroCurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;

					// The data file stores raw values in E4 scientific notation, not the picoamp
					// text used by the report.
					data.Add (string.Format ("{0:E4}", mean));
					data.Add (string.Format ("{0:E4}", rms));
					string identify = tester.ZeroCurrentDataGrid.Columns[0].HeaderText.ToString ().Substring(0,3).ToLower () +
						tester.ZeroCurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "_" +
						(tester.ZeroCurrentDataGrid.Columns[1].HeaderText.ToString ()).Substring(0,4).ToLower() +
						tester.ZeroCurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() + "_";
					headers.Add (identify + "mean_current");
					headers.Add (identify + "rms_current");
				}
				passed = tester.InitialZeroCurrentLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("initial_zero_current_pass");

				for (int valbeza=0; valbeza < tester.CurrentDataGrid.Rows.Count; valbeza++)
				{
					string identify = tester.CurrentDataGrid.Columns[0].HeaderText.ToString ().Substring(0,3).ToLower () +
						tester.CurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "_" +
						(tester.CurrentDataGrid.Columns[1].HeaderText.ToString ()).Substring(0,4).ToLower() +
						tester.CurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() + "_";
					// A "---" in Cells[2] or Cells[4] marks a missing reading, and that value and
					// its header are left out for that row. Cells[3] is always read. Each header
					// uses the column's header text with "Test" removed, lowercased.
					if(tester.CurrentDataGrid.Rows[valbeza].Cells[2].Value.ToString() != "---")
					{
						mean =((AddValue)tester.CurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
						data.Add (string.Format ("{0:E4}", mean));
						headers.Add (identify + tester.CurrentDataGrid.Columns[2].HeaderText.ToString ().Replace ("Test","").ToLower ());
					}
					mean =((AddValue)tester.CurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;
					data.Add (string.Format ("{0:E4}", mean));
					headers.Add (identify + tester.CurrentDataGrid.Columns[3].HeaderText.ToString ().Replace ("Test","").ToLower ());
					if(tester.CurrentDataGrid.Rows[valbeza].Cells[4].Value.ToString() != "---")
					{
						mean =((AddValue)tester.CurrentDataGrid.Rows[valbeza].Cells[4].Value).Value;
						data.Add (string.Format ("{0:E4}", mean));
						headers.Add (identify + tester.CurrentDataGrid.Columns[4].HeaderText.ToString ().Replace ("Test","").ToLower ());
					}
				}
				passed = tester.CurrentLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("current_pass");

				// The external HVPS columns are written whether or not the board has that supply,
				// so the column set stays the same.
				if (tester.I400.value.maxExternalHV != 0 )
				{
					for (int valbeza=0; valbeza < tester.ExternalHVPSDataGrid.Rows.Count; valbeza++)
					{
						data.Add (tester.ExternalHVPSDataGrid.Rows[valbeza].Cells[1].Value.ToString ());
						data.Add (tester.ExternalHVPSDataGrid.Rows[valbeza].Cells[2].Value.ToString ());
						// Header index is ten times the row number, e.g. row 3 gives
						// "external_hvps_30_valbeza_".
						int idx = valbeza*10;
						string identify = "external_hvps_" + idx.ToString() + "_valbeza_";
						headers.Add (identify + "external_rdbk");
						headers.Add (identify + "internal_rdbk");
					}
					passed = tester.ExternalHVPSLED.OnColor == Color.Lime;
					data.Add (passed.ToString ());
					headers.Add ("external_hvps_pass");
				}
				else
				{
					// Eleven rows give header indices 0, 10, ... 100 from valbeza*10, the same
					// names the grid branch makes when it has eleven rows.
					for (int valbeza=0; valbeza < 11; valbeza++)
					{
						data.Add ("---");
						data.Add ("---");
						int idx = valbeza*10;
						string identify = "external_hvps_" + idx.ToString() + "_valbeza_";
						headers.Add (identify + "external_rdbk");
						headers.Add (identify + "internal_rdbk");
					}
					// A skipped section is recorded as passed, so its pass column never shows
					// False.
					data.Add ("True");
					headers.Add ("external_hvps_pass");
				}

				// Internal HVPS uses the same eleven-row placeholder layout as external HVPS when
				// maxSignalHV is 0.
				if (tester.I400.value.maxSignalHV != 0 )
				{
					for (int valbeza=0; valbeza < tester.InternalHVPSDataGrid.Rows.Count; valbeza++)
					{
						data.Add (tester.InternalHVPSDataGrid.Rows[valbeza].Cells[1].Value.ToString ());
						data.Add (tester.InternalHVPSDataGrid.Rows[valbeza].Cells[2].Value.ToString ());
						int idx = valbeza*10;
						string identify = "internal_hvps_" + idx.ToString() + "_valbeza_";
						headers.Add (identify + "external_rdbk");
						headers.Add (identify + "internal_rdbk");
					}
					passed = tester.InternalHVPSLED.OnColor == Color.Lime;
					data.Add (passed.ToString ());
					headers.Add ("internal_hvps_pass");
				}
				else
				{
					for (int valbeza=0; valbeza < 11; valbeza++)
					{
						data.Add ("---");
						data.Add ("---");
						int idx = valbeza*10;
						string identify = "internal_hvps_" + idx.ToString() + "_valbeza_";
						headers.Add (identify + "external_rdbk");
						headers.Add (identify + "internal_rdbk");
					}
					data.Add ("True");
					headers.Add ("internal_hvps_pass");
				}

				if (tester.I400.value.maxSignalHV != 0 )
				{
					for (int valbeza=0; valbeza < tester.HVZeroCurrentDataGrid.Rows.Count; valbeza++)
					{
						mean = ((AddValue)tester.HVZeroCurrentDataGrid.Rows[valbeza].Cells[2].Value).Value;
						double rms = ((AddValue)tester.HVZeroCurrentDataGrid.Rows[valbeza].Cells[3].Value).Value;
						data.Add (string.Format ("{0:E4}", mean));
						data.Add (string.Format ("{0:E4}", rms));
						string identify = tester.HVZeroCurrentDataGrid.Columns[0].HeaderText.ToString ().Substring(0,3).ToLower () +
							tester.HVZeroCurrentDataGrid.Rows[valbeza].Cells[0].Value.ToString() + "_" +
							(tester.HVZeroCurrentDataGrid.Columns[1].HeaderText.ToString ()).Substring(0,4).ToLower() +
							tester.HVZeroCurrentDataGrid.Rows[valbeza].Cells[1].Value.ToString() + "_";
						headers.Add (identify + "hv_mean_current");
						headers.Add (identify + "hv_rms_current");
					}
					passed = tester.HVZeroCurrentLED.OnColor == Color.Lime;
					data.Add (passed.ToString ());
					headers.Add ("hv_zero_current_pass");
				}
				else
				{
					// The placeholders cover 2 capacitors times 4 channels, which is 8 rows and 16
					// values plus the pass flag. Their names are built here rather than read from
					// the grid headers.
					for (int cap = 0; cap < 2; cap++)
					{
						for (int chn = 0; chn < 4; chn++)
						{
							data.Add ("---");
							data.Add ("---");
							string identify = "cap" + cap.ToString() + "_chn" + chn.ToString() + "_";
							headers.Add (identify + "hv_mean_current");
							headers.Add (identify + "hv_rms_current");
						}
					}
					data.Add ("True");
					headers.Add ("hv_zero_current_pass");
				}

				for (int valbeza=0; valbeza < tester.MonitorDataGrid.Rows.Count; valbeza++)
				{
					data.Add (tester.MonitorDataGrid.Rows[valbeza].Cells[1].Value.ToString ());
					// The header takes its number from the output-voltage text, so an output of
					// "5" gives "monitor_5_volts". The value is the raw readback, not the ratio
					// the report prints.
					headers.Add ("monitor_" + tester.MonitorDataGrid.Rows[valbeza].Cells[0].Value.ToString () + "_volts");
				}
				passed = tester.MonitorLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("monitor_pass");

				for (int valbeza=0; valbeza < tester.TemperatureDataGrid.Rows.Count; valbeza++)
				{
					data.Add (tester.TemperatureDataGrid.Rows[valbeza].Cells[1].Value.ToString ());
					// Temperature headers are numbered by row position, temperature_0 upward. Only
					// the actual temperature in column 1 is saved.
					headers.Add ("temperature_" + valbeza.ToString ());
				}
				passed = tester.TemperatureLED.OnColor == Color.Lime;
				data.Add (passed.ToString ());
				headers.Add ("temperature_pass");

				// Set last, from the checkbox, so the caller can see whether to write the header
				// line with the data.
				addHeaders = tester.HeadersCheck.Checked;
			}
		}

		#endregion

		/// <summary>
		/// Enables or disables the run buttons.
		/// </summary>
		private sealed class EnableButtonsParent
		{
			public VALBEZA_I400BoardTester tester;
			/// <summary>
			/// The single flag applied to every button. Set it, and tester, before calling
			/// enableButtons.
			/// </summary>
			public bool enable;

			/// <summary>
			/// Touches only these seven run buttons, and all of them receive the same value.
			/// </summary>
			public void enableButtons()
			{
				tester.RunZeroCurrentButton.Enabled		= enable;
				tester.RunCurrentButton.Enabled			= enable;
				tester.RunExternalHVPSButton.Enabled	= enable;
				tester.RunInternalHVPSButton.Enabled	= enable;
				tester.RunHVZeroCurrentButton.Enabled	= enable;
				tester.RunMonitorButton.Enabled			= enable;
				tester.RunTemperatureButton.Enabled		= enable;
			}
		}
	}
}
