/*
 * Queues error-response test runs read from a comma-separated definition file and hands them out
 * one at a time. LoadTestDefinitionFile appends one ErrorTest per iteration to the end of
 * errorTestList. GetNextErrorTest removes and returns the front entry, or null when the queue is
 * empty. RetryTest puts an entry back at the front, so it runs again before anything else. That
 * list is the only state the methods share, so a second file's tests queue after those still
 * waiting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GatewayClient
{
	public class ErrorResponseTestManager
	{
		public enum ErrorDeviceBits
		{
			_SGCUPower = 0,
			_RCUPower,
			_FCUPower,
			_SGCUDeviceFiber,
			_RCUDeviceFiber,
			_FCUDeviceFiber,
			_F100ToM10CFiber,
			_SGCUToI3200Sync,
			_SGCUToRCU_FCUSync
		}

		public enum ErrorTestTypes
		{
			_MapModification = 0,
			_SignalModification
		}

		/// <summary>
		/// One queued run of a test. LoadTestDefinitionFile fills name through terminationCause,
		/// RetryTest counts in retried, and the other result fields keep their defaults in this
		/// class.
		/// </summary>
		public class ErrorTest
		{
			public string name;

			public ErrorTestTypes testType;

			public uint iterations;

			public string mapPath;

			public string mapField;

			public float data;

			public uint submap;

			public string terminationCause;

			public int expectedTimesliceToTerminate;

			public int timesliceTerminated;

			public bool passed;

			public uint retried;
		}

		public enum ErrorResponseTestErrors
		{
			_ErrorResponseTestErrorsNone = 0,
			_ErrorResponseTestErrorsCantOpenFile,
			_ErrorResponseTestErrorsEmptyFile,
			_ErrorResponseTestErrorsFieldConversionError
		}

		private List<ErrorTest> errorTestList;
		public ErrorResponseTestManager()
		{
			this.errorTestList = new List<ErrorTest>();
		}

		private void ReleaseResources()
		{
		}

		public ErrorTest GetNextErrorTest()
		{
			ErrorTest t;
			ErrorTest t2 = null;
			if (this.errorTestList == null || this.errorTestList.Count == 0)
			{
				t = null;
			}
			else
			{
				t2 = this.errorTestList[0];
				this.errorTestList.RemoveAt(0);
				t = t2;
			}
			return t;
		}

		/// <summary>
		/// Loads a test definition file: lines starting with '#' and blank lines are skipped, every other line is
		/// one test, "name,testType,iterations,mapPath,mapField,data,submap,terminationCause", with testType
		/// MapModification or SignalModification; a test is queued iterations times. A relative mapPath is taken
		/// from the definition file's folder.
		/// </summary>
		public ErrorResponseTestErrors LoadTestDefinitionFile(string path)
		{
			string[] lines;
			try
			{
				lines = System.IO.File.ReadAllLines(path);
			}
			catch (Exception)
			{
				return ErrorResponseTestErrors._ErrorResponseTestErrorsCantOpenFile;
			}
			// Parsed tests are gathered here and join the queue only when the whole file parses,
			// so a bad line leaves the queue as it was.
			List<ErrorTest> tests = new List<ErrorTest>();
			try
			{
				foreach (string line in lines)
				{
					// Only a '#' in the first column marks a comment; a line such as "  #x" is
					// parsed as a test.
					if (line.StartsWith("#") || line.Trim().Length == 0)
					{
						continue;
					}
					string[] fields = line.Split(',');
					// The split is on every comma, so no field may contain one; a line with 7 or 9
					// fields fails the whole load.
					if (fields.Length != 8)
					{
						return ErrorResponseTestErrors._ErrorResponseTestErrorsFieldConversionError;
					}
					// With 3, three identical ErrorTest objects are queued back to back. With 0,
					// that line queues nothing, and if every line does that the result is
					// EmptyFile.
					uint iterations = Convert.ToUInt32(fields[2].Trim());
					for (uint i = 0; i < iterations; i++)
					{
						ErrorTest test = new ErrorTest();
						test.name = fields[0].Trim();
						// A leading underscore is added before matching, so SignalModification
						// becomes _SignalModification; an unknown name throws and is reported as a
						// field conversion error.
						test.testType = (ErrorTestTypes)Enum.Parse(typeof(ErrorTestTypes), "_" + fields[1].Trim());
						test.iterations = iterations;
						test.mapPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)), fields[3].Trim());
						test.mapField = fields[4].Trim();
						// Invariant culture makes "0.5" parse as one half whatever the machine's
						// locale.
						test.data = Convert.ToSingle(fields[5].Trim(), System.Globalization.CultureInfo.InvariantCulture);
						test.submap = Convert.ToUInt32(fields[6].Trim());
						test.terminationCause = fields[7].Trim();
						tests.Add(test);
					}
				}
			}
			catch (Exception)
			{
				return ErrorResponseTestErrors._ErrorResponseTestErrorsFieldConversionError;
			}
			if (tests.Count == 0)
			{
				return ErrorResponseTestErrors._ErrorResponseTestErrorsEmptyFile;
			}
			this.errorTestList.AddRange(tests);
			return ErrorResponseTestErrors._ErrorResponseTestErrorsNone;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool RetryTest(ErrorTest test)
		{
			bool t = false;
			uint retried = test.retried;
			test.retried = test.retried + 1;
			// retried is read before the increment: calls that find 0 and 1 requeue the test, and
			// the third call finds 2 and returns false, so a test runs at most three times.
			if (retried < 2)
			{
				// At the front so the retried run comes next, ahead of the rest of the queue.
				this.errorTestList.Insert(0, test);
				t = true;
			}
			bool t2 = t;
			return t2;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (t)
			{
		    	return;
			}
			try
			{
				this.ReleaseResources();
			}
			finally
			{
			}
		}

		~ErrorResponseTestManager()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Both this and the finalizer pass false, the only value that reaches ReleaseResources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(false);
			// Stops the finalizer from repeating the same release.
			GC.SuppressFinalize(this);
		}
	}
}
