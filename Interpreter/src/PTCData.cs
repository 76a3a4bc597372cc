/*
 * Holds one value whose type is fixed by the constructor used, plus error flags and a
 * linear-or-logarithmic scaling that converts a double between device and user units.
 */
using System;
using System.Runtime.InteropServices;

namespace Interpreter
{
	public class PTCData
	{
		public enum DataType
		{
			None = 0,
			Byte = 2,
			Integer = 1,
			Boolean = 4,
			Double = 3,
			String = 5,
			Invalid = -1
		}
		DataType _type;
		byte _Byte;
		double _Double;
		bool _Bool;
		int _Integer;

		bool _Error;
		short _ErrorCode;
		bool _Critical;

		string _StringVal;

		double _scaleA;
		double _scaleB;
		double _scaleC;
		bool _scaleLog;
		bool _scaleAbs;

		public DataType type
		{
			get { return _type; }
		}

		public short ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}

		public bool Critical
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return _Critical; }
			[param : MarshalAs(UnmanagedType.U1)]
			set { _Critical = value; }
		}

		public bool Error
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return _Error; }
			[param : MarshalAs(UnmanagedType.U1)]
			set { _Error = value; }
		}

		public bool scaleLog
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return _scaleLog; }
		}

		public double scaleA
		{
			get { return _scaleA; }
		}
	
		public double scaleB
		{
			get { return _scaleB; }
		}

		public double scaleC
		{
			get { return _scaleC; }
		}

		public double DoubleUserUnits
		{
			get
			{
				// Worked example: with scaleB 2, scaleC 1 and a stored 3, the result is 2*3+1 = 7,
				// or 10^7 with log scaling; the absolute value is taken last.
				if(type == DataType.Double)
				{
					double tempValue =  (_scaleB * _Double) + _scaleC;
					
					if(scaleLog)
					{
						tempValue = Math.Pow(10, tempValue);					
					}
					
					return (_scaleAbs ? Math.Abs(tempValue) : tempValue);
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double DoubleDeviceUnits
		{
			get
			{
				if(type == DataType.Double)
				{
					// Log scaling ignores scaleB and scaleC, so a stored 1000 gives 3. Otherwise
					// it inverts the linear form: a stored 7 with scaleB 2 and scaleC 1 gives
					// (7-1)/2 = 3, and a scaleB of 0 gives infinity or NaN.
					if(scaleLog)
					{
						double poop = Math.Log10(_Double);
						return (_scaleAbs ? Math.Abs(poop) : poop);
					}
					else
					{
						double poop = (_Double - _scaleC) / _scaleB;
						return (_scaleAbs ? Math.Abs(poop) : poop);
					}
				}
				else
				{
					return 0;
				}			
			}
		}

		/// <summary>
		/// Like the other typed accessors, this returns 0 for another type and silently ignores
		/// sets when the type differs, so a mismatch never throws; the absolute-value flag applies
		/// here even without conversion.
		/// </summary>
		public double Double
		{
			get
			{
				if(type == DataType.Double)
					return (_scaleAbs ? Math.Abs(_Double) : _Double);
				else
					return 0;
			}
			set
			{
				if(type == DataType.Double)
					_Double = value;
			}
		}

		public string StringVal
		{
			get
			{
				if(type == DataType.String)
					return _StringVal;
				else
					return null;
			}
		}

		public bool Bool
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get
			{
				if(type == DataType.Boolean)
					return _Bool;
				else
					return false;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set
			{
				if(type == DataType.Boolean)
					_Bool = value;
			}
		}

		public byte Byte
		{
			get
			{
				if(type == DataType.Byte)
					return _Byte;
				else
					return 0;
			}
			set
			{
				if(type == DataType.Byte)
					_Byte = value;
			}
		}

		public int Integer
		{
			get
			{
				if(type == DataType.Integer)
					return _Integer;
				else
					return 0;
			}
			set
			{
				if(type == DataType.Integer)
					_Integer = value;
			}
		}		

		/// <summary>
		/// scaleB starts at 1 so the default conversion is the identity; the absolute-value flag is
		/// not touched here and stays false until SetScaling.
		/// </summary>
		void InitializeScaling()
		{
			_scaleA = 0;
			_scaleB = 1;
			_scaleC = 0;
			_scaleLog = false;
		}

		/// <summary>
		/// String and bool values skip InitializeScaling, leaving every scale field at zero, which
		/// the conversions never read because they only act on doubles.
		/// </summary>
		public PTCData(string data)
		{
			_type = DataType.String;
			_StringVal = data;
			_Critical = false;
		}

		public PTCData(
			[MarshalAs(UnmanagedType.U1)] bool data)
		{
			_type = DataType.Boolean;
			_Bool = data;
			_Critical = false;
		}

		public PTCData(byte data)
		{
			_type = DataType.Byte;
			_Byte = data;
			_Critical = false;
			InitializeScaling();
		}

		public PTCData(int data)
		{
			_type = DataType.Integer;
			_Integer = data;
			_Critical = false;
			InitializeScaling();
		}

		public PTCData(double data)
		{
			_type = DataType.Double;
			_Double = data;
			_Critical = false;
			InitializeScaling();
		}

		/// <summary>
		/// UpdateError uses this untyped form to carry only the error flag and code.
		/// </summary>
		public PTCData()
		{
			_type = DataType.None;
			_Critical = false;
			InitializeScaling();		
		}

		public void SetScaling(
			[MarshalAs(UnmanagedType.U1)] bool scaleLog, 
			[MarshalAs(UnmanagedType.U1)] bool scaleAbs)
		{
			_scaleLog = scaleLog;
			_scaleAbs = scaleAbs;
		}

		public void SetScaling(double scaleA, double scaleB, double scaleC)
		{
			_scaleA = scaleA;
			_scaleB = scaleB;
			_scaleC = scaleC;
		}
	}
}
