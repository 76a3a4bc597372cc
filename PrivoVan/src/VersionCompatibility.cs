/*
 * Keeps a static table, shared by every instance, that maps an integer board type to the pairs of
 * device and FPGA version strings allowed together. LoadDocument fills the table from version.xml,
 * using only the host element whose host attribute equals PSILib.DiagnosticVersion; the
 * constructor calls it. The static checks then look up a board type and compare version strings
 * exactly, and an unknown type always gives false.
 */
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VersionCompatibility
    {
        public struct Compatible
        {
            public string device;
            public string fpga;
        }

        private static XmlDocument xmlFile = new XmlDocument();
        /// <summary>
        /// Keyed by the board type as an int; the indexer gives null for a missing key, which the
        /// checks below treat as not valid.
        /// </summary>
        private static Hashtable CompatibleVersions = new Hashtable();

        public VersionCompatibility()
        {
            LoadDocument();
        }

        public static Compatible[] GetValidVersions(int deviceType)
        {
            // Returns null when no entry was loaded for this board type.
            return (Compatible[])CompatibleVersions[deviceType];
        }
        public static bool ValidVersions(int deviceType, string deviceVersion, string fpgaVersion)
        {
            Compatible[] board = (Compatible[])CompatibleVersions[deviceType];
            if (board != null)
            {
                for (int i = 0; i < board.Length; i++)
                {
                    if (deviceVersion == board[i].device && fpgaVersion == board[i].fpga)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool ValidDeviceVersion(int deviceType, string deviceVersion)
        {
            Compatible[] board = (Compatible[])CompatibleVersions[deviceType];
            if (board != null)
            {
                for (int i = 0; i < board.Length; i++)
                {
                    if (deviceVersion == board[i].device)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool ValidFPGAVersion(int deviceType, string fpgaVersion)
        {
            // Only the first two dot-separated parts are compared, so "2.3.7" matches a stored
            // "2.3". A value with no dot throws IndexOutOfRangeException.
            string[] tmp = fpgaVersion.Split('.');
            string part = tmp[0] + "." + tmp[1];
            Compatible[] board = (Compatible[])CompatibleVersions[deviceType];
            if (board != null)
            {
                for (int i = 0; i < board.Length; i++)
                {
                    if (part == board[i].fpga)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static void LoadDocument()
        {
            XmlElement root = null;

            try
            {
                // A relative path, so the file is looked up in the process's current working
                // directory; a missing or malformed file is reported and leaves the table empty.
                xmlFile.Load("version.xml");
                root = xmlFile.DocumentElement;
            }
            catch (System.Exception)
            {
                valbezaForm.processException(new BririMexException("Could not locate version.xml"), false);
            }
            if (root == null)
            {
                return;
            }
            XmlNodeList hostTypes = root.ChildNodes;

            XmlNode ds2000 = null;
            for (int i = 0; i < hostTypes.Count; i++)
            {
                string data = hostTypes[i].Attributes["host"].Value;
                // If more than one host element matches, the last one wins.
                if (data == PSILib.DiagnosticVersion)
                {
                    ds2000 = hostTypes[i];
                }
            }
            if (ds2000 != null)
            {
                XmlNodeList boardTypes = ds2000.ChildNodes;
                for (int i = 0; i < boardTypes.Count; i++)
                {
                    XmlNode board = boardTypes[i];
                    string boardType = board.Attributes["boardType"].Value;

                    XmlNodeList boardVersions = board.ChildNodes;
                    Compatible[] versions = new Compatible[boardVersions.Count];

                    for (int j = 0; j < boardVersions.Count; j++)
                    {
                        XmlNode version = boardVersions[j];

                        // Each version element is read by position: the text of its first child is
                        // the device version and the text of its second child is the FPGA version.
                        versions[j].device = version.FirstChild.FirstChild.Value;
                        versions[j].fpga = version.FirstChild.NextSibling.FirstChild.Value;
                    }

                    try
                    {
                        // Hashtable.Add throws on a repeated board type, for example when
                        // LoadDocument runs a second time, and on a non-numeric type; either case
                        // is reported as an invalid file.
                        CompatibleVersions.Add((System.Convert.ToInt32(boardType)), versions);
                    }
                    catch (System.Exception)
                    {
                        valbezaForm.processException(new BririMexException("Invalid version.xml"), true);
                    }
                }
            }
            else
            {
                valbezaForm.processException(new BririMexException("Bad version table"), true);
            }
        }
    }
}
