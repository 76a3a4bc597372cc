namespace PrivoVan
{
    /// <summary>
    /// A failed call into the G3_DLL link controller library; the message names the G3_Error code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Group3Exception : BririMexException
    {
        public Group3Exception(G3_Error status)
            : base("G3 link controller error: " + status.ToString())
        {
        }
    }
}
