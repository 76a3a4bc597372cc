/*
 * Declares the nested TestErrors enumeration of the board tester, giving each failure outcome a
 * fixed integer code from 0 to 5.
 */
#region Using directives

using System.Windows.Forms;
using System.Drawing.Design;


using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Dsp.Filters;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.SpectralMeasurements;

using NationalInstruments.Restricted;
using NationalInstruments.DAQmx;
using NationalInstruments;


using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using GrayIris.Utilities;


#endregion

namespace PrivoVan
{
	public partial class VALBEZA_I404BoardTester : VALBEZABoardTester
	{
		#region Public enumerations
		/// <summary>
		/// A list of different failure descriptions.
		/// </summary>
		public enum TestErrors
		{
			/// <summary>
			/// Zero is the enum's default value, so an unassigned TestErrors variable reads as
			/// None.
			/// </summary>
			None = 0,
			CommsError = 1,
			TestFail = 2,
			KeithleyError = 3,
			Cancelled = 4,
			/// <summary>
			/// Every value is set explicitly, so reordering members keeps the integer codes
			/// unchanged; a new member needs an unused number.
			/// </summary>
			BadArgument = 5,
		};

		#endregion
	};
};
