// Kept out of the build: an older TestErrors of VALBEZA_I3200BoardTester, moved here unchanged
// from VALBEZA_I3200BoardTester.cs; the class uses the one in VALBEZA_I3200BoardTester.Constants.cs.
namespace PrivoVan
{
	public partial class VALBEZA_I3200BoardTester
	{
		enum TestErrors {
			None,
			NotResponding,
			DataFailure,
			OutOfRange,
			BadRange,
			CommsError,
			NoData,
			CalError,
			BadArgument
		}
	}
}
