/// <summary>
/// The device library's global functions, as the link layer calls them.
/// </summary>
internal static unsafe class Module1
{
	internal static bool VALBEZALoadXMLVersionTable(PrivoVan32.VALBEZASystem* system, sbyte* xmlFile) => PrivoVan32.NET2C.VALBEZALoadXMLVersionTable(system, xmlFile);

	internal static bool VALBEZAExecuteRequest(PrivoVan32.VALBEZASystem* system) => PrivoVan32.NET2C.VALBEZAExecuteRequest(system);

	internal static bool VALBEZAReleaseRequest(PrivoVan32.VALBEZASystem* system) => PrivoVan32.NET2C.VALBEZAReleaseRequest(system);

	internal static bool VALBEZAIsLogicalControlStarted(PrivoVan32.VALBEZASystem* system) => PrivoVan32.NET2C.VALBEZAIsLogicalControlStarted(system);
}
