namespace PrivoVan
{
    /// <summary>
    /// The M10 window's tester tab. Its test sequence exists nowhere in the sources, so it holds
    /// the M10 the window hands it and shows the empty tester (setup tab and buttons).
    /// </summary>
    public class VALBEZA_M10BoardTester : VALBEZABoardTester
    {
        protected VALBEZA_M10Board m10 = null;

        public void SetM10(VALBEZA_M10Board M10)
        {
            m10 = M10;
        }
    }

    /// <summary>
    /// The M10 window's IXTADOR tester tab: like the M10 tester, no sequence exists for it.
    /// </summary>
    public class IXTADORBoardTester : VALBEZA_M10BoardTester
    {
    }
}
