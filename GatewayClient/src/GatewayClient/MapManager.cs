/*
 * Reads and edits comma-separated map files in which lines starting with '#' are comments, the
 * first other line is a header and each later line is a submap row whose columns follow
 * SubmapElements. GenerateModifiedMap writes a copy with one field of one submap changed and keeps
 * the copy's path in newMapPath. DeleteModifiedMap later uses that path to remove the copy, so it
 * only reaches the most recent one. ReadSubmaps parses the rows into float arrays, and
 * GetTimeSliceNumberAndValue walks them, adding up each row's TimesliceCount until it finds the
 * submap. GetDacChannel maps a field name to a channel number through SubmapElementsToDacMapping.
 */
namespace GatewayClient
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Globalization;

    public class MapManager
    {
        /// <summary>
        /// Path of the last copy written by GenerateModifiedMap, empty until then. File.Exists is
        /// false for an empty path, so DeleteModifiedMap does nothing before a copy exists. A
        /// generation that fails before this is set leaves the previous path in place.
        /// </summary>
        private string newMapPath;

        /// <summary>
        /// Turns a field name into its column index, or -1 when no member matches exactly
        /// (case-sensitive). Enum.GetNames orders names by value, not by declaration, so although
        /// X_MIN_FIELD to Y_MAX_FIELD (59 to 62) are declared before 27, the position found equals
        /// the member's value. This holds only while the values run 0 to 78 without gaps or
        /// repeats.
        /// </summary>
        private static int GetSubmapFieldIndex(string field)
        {
            int num;
            string[] names = null;
            names = Enum.GetNames(typeof(SubmapElements));
            int index = -1;
            for (num = 0; num < (names.Length); num++)
            {
                if (names[num] == field)
                {
                    index = num;
                    break;
                }
            }
            int returnIndex = index;
            return returnIndex;
        }

        public MapManager()
        {
            this.newMapPath = "";
        }

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Copies the map with the named column set to valueToSet in every row whose first field is
        /// exactly the submap number's text, and returns the copy's path, or null on any failure.
        /// Comment lines, the header line and all other rows are copied unchanged. Example: submap
        /// 12, field MAX_DURATION and 2.5 turn row "12,0,..." into one whose column 8 is "2.5",
        /// written to plan_.csv when the map is plan.csv.
        /// </summary>
        public string GenerateModifiedMap(string originalMapPath, uint submapToModify, string fieldToModify, float valueToSet)
        {
            int num;
            int num2;
            StreamReader reader;
            List<string> fileContents = null;
            reader = null;
            string line = null;
            string returnMapPath;
            StreamWriter writer;
            char[] trimChars;
            char[] separator = null;
            string[] submapFields = null;
            trimChars = null;
            writer = null;
            int fieldIndex;
            bool headerLine = false;
            fileContents = new List<string>();
            try
            {
                reader = new StreamReader(originalMapPath);
                while (!(reader.EndOfStream))
                {
                    line = reader.ReadLine();
                    // Lines starting with '#' bypass the parsing but still reach fileContents
                    // below, so they are kept in the copy.
                    if (!(line.StartsWith("#")))
                    {
                        // The first non-'#' line is the header: it only sets the flag and is
                        // copied as it is, and every later line is treated as a submap row.
                        if (headerLine)
                        {
                            separator = new char[] { ',' };
                            submapFields = line.Split(separator);
                            // Matching is by text, so a row id written as "12.0" or " 12" does not
                            // match submap 12.
                            if (submapFields[0] == submapToModify.ToString())
                            {
                                fieldIndex = MapManager.GetSubmapFieldIndex(fieldToModify);
                                // The field is only checked once a matching row is found, so when
                                // no row matches, an unknown field goes unnoticed and an unchanged
                                // copy is written.
                                if (fieldIndex < 0)
                                {
                                    return null;
                                }
                                // Invariant culture writes '.' as the decimal point whatever the
                                // machine's culture, which is how ReadSubmaps parses values. A row
                                // with fewer columns than the field index throws here, and the
                                // catch returns null.
                                submapFields[fieldIndex] = Convert.ToString(valueToSet, CultureInfo.InvariantCulture);
                                line = "";
                                // Rejoins the fields with commas, and TrimEnd then removes the
                                // trailing comma, together with any commas left by empty fields at
                                // the end of the row.
                                for (num = 0; num < (submapFields.Length); num++)
                                {
                                    line += (submapFields[num] + ",");
                                }
                                trimChars = new char[] { ',' };
                                line = line.TrimEnd(trimChars);
                            }
                        }
                        else
                        {
                            headerLine = true;
                        }
                    }
                    fileContents.Add(line);
                }
                reader.Close();
                // Inserts '_' before the last '.', so plan.csv becomes plan_.csv. A path without
                // '.' makes LastIndexOf return -1, Insert throws and the method returns null.
                this.newMapPath = originalMapPath.Insert(originalMapPath.LastIndexOf('.'), "_");
                // StreamWriter overwrites an existing file of that name, so an earlier copy of the
                // same map is replaced.
                writer = new StreamWriter(this.newMapPath);
                for (num2 = 0; num2 < (fileContents.Count); num2++)
                {
                    writer.WriteLine(fileContents[num2]);
                }
                writer.Close();
                returnMapPath = newMapPath;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing map or a target that cannot be written, ends up
                // as null.
                returnMapPath = null;
            }
            return returnMapPath;
        }

        /// <summary>
        /// Reads a map's submap rows: lines starting with '#' and blank lines are skipped, the first other line is
        /// the header, and each later line gives the 79 values of the SubmapElements columns (further columns are
        /// ignored). A row with fewer columns or a value that is not a number throws.
        /// </summary>
        public static List<float[]> ReadSubmaps(string mapPath)
        {
            List<float[]> rows = new List<float[]>();
            bool headerLine = false;
            foreach (string line in File.ReadAllLines(mapPath))
            {
                // Unlike in GenerateModifiedMap, blank lines are skipped here, so a blank line can
                // never become the header.
                if (line.StartsWith("#") || line.Trim().Length == 0)
                {
                    continue;
                }
                if (!headerLine)
                {
                    headerLine = true;
                    continue;
                }
                string[] fields = line.Split(',');
                if (fields.Length < 79)
                {
                    throw new FormatException("a submap row has " + fields.Length + " of the 79 columns: " + line);
                }
                float[] row = new float[79];
                for (int i = 0; i < 79; i++)
                {
                    // An empty field makes Convert.ToSingle throw FormatException. Invariant
                    // culture means '.' is the decimal point.
                    row[i] = Convert.ToSingle(fields[i], System.Globalization.CultureInfo.InvariantCulture);
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The timeslices a submap row takes: SLEW and SPOT rows (types 0 and 1) last MAX_DURATION ms, other rows one
        /// timeslice. The timeslice duration is in microseconds.
        /// </summary>
        public static int TimesliceCount(float[] row, float timesliceDuration)
        {
            // Column 1 is ELEMENT_TYPE and column 8 is MAX_DURATION; ms times 1000 gives
            // microseconds, rounded up. Example: MAX_DURATION 2.5 with a 100 µs timeslice gives
            // 2500 / 100 = 25 timeslices, and 2.55 gives 25.5, rounded up to 26.
            return row[1] == 0 || row[1] == 1 ? (int)Math.Ceiling(row[8] * 1000 / timesliceDuration) : 1;
        }

        /// <summary>
        /// Returns the first timeslice of the submap (where a limit it breaks stops the layer) and sets value to the
        /// submap's value of the field, with sc_setup.ini's timeslice duration. Returns -1 with error set when the
        /// map cannot be read, the field is unknown or the map has no such submap.
        /// </summary>
        public int GetTimeSliceNumberAndValue(string mapPath, string mapField, uint submap, ref float value, ref string error)
        {
            // The field is checked before any file is read, so an unknown name fails without
            // touching the disk.
            int fieldIndex = MapManager.GetSubmapFieldIndex(mapField);
            if (fieldIndex < 0)
            {
                error = "Unknown map field " + mapField;
                return -1;
            }
            try
            {
                PrivoVan.IniFile setup = new PrivoVan.IniFile(System.Windows.Forms.Application.StartupPath + "\\sc_setup.ini");
                float timesliceDuration = Convert.ToSingle(setup.IniReadValue("GlobalParameters", "timesliceDuration"));
                int timeslice = 0;
                // timeslice holds the sum of the counts of the rows before the current one.
                // Example with a 100 µs timeslice: a type-0 row lasting 1 ms takes 10 and a type-2
                // row takes 1, so a third row starts at timeslice 11.
                foreach (float[] row in ReadSubmaps(mapPath))
                {
                    // The first row with that id wins. value is written only here, so on failure
                    // the caller's value is left unchanged.
                    if (row[0] == submap)
                    {
                        value = row[fieldIndex];
                        return timeslice;
                    }
                    timeslice += TimesliceCount(row, timesliceDuration);
                }
                error = "Submap " + submap + " is not in map " + mapPath;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            return -1;
        }

        /// <summary>
        /// Removes only the file recorded in newMapPath, which is the most recent copy made by
        /// GenerateModifiedMap; earlier copies of other maps stay on disk.
        /// </summary>
        public void DeleteModifiedMap()
        {
            if (File.Exists(this.newMapPath))
            {
                File.Delete(this.newMapPath);
            }
        }

        /// <summary>
        /// Returns the channel paired with mapField in SubmapElementsToDacMapping. It returns -1
        /// both for fields without a channel and for names not in that enum, such as the X_QUAD
        /// fields and the IC1 charge and dose-rate fields. GetNames and GetValues both list members
        /// ordered by value, so the value at a name's position is that name's value, even where
        /// several names share one.
        /// </summary>
        public int GetDacChannel(string mapField)
        {
            int i;
            int returnValue;
            string[] mapFields = null;
            int[] dacChannels = null;
            int invalidChannel = -1;
            mapFields = Enum.GetNames(typeof(SubmapElementsToDacMapping));
            dacChannels = (int[]) (Enum.GetValues(typeof(SubmapElementsToDacMapping)));

            returnValue = invalidChannel;
            if ((mapFields != null) && (dacChannels != null))
            {
                for (i = 0; i < mapFields.Length; i++)
                {
                    if (mapFields[i] == mapField)
                    {
                        returnValue = dacChannels[i];
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ReleaseResources has an empty body, so this call has no effect either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                this.ReleaseResources();
            }
        }

        #region Nested type: SubmapElements

        /// <summary>
        /// Column layout of a submap row: each member's value is the index of its column, and its
        /// name is the text that callers pass as the field. The members cover 79 columns, 0 to 78,
        /// the count that ReadSubmaps requires.
        /// </summary>
        private enum SubmapElements : int
        {
            ELEMENT_ID = 0,
            ELEMENT_TYPE = 1,
            TARGET_CHARGE = 2,
            BEAM_CURRENT_SP = 3,
            X_CURRENT_TARGET_SP = 4,
            Y_CURRENT_TARGET_SP = 5,
            X_QUAD_CURRENT_SP = 6,
            Y_QUAD_CURRENT_SP = 7,
            MAX_DURATION = 8,
            MIN_CHARGE_PRIM = 9,
            MAX_CHARGE_PRIM = 10,
            MIN_CHARGE_SEC = 11,
            MAX_CHARGE_SEC = 12,
            MIN_CHARGE_TER = 13,
            MAX_CHARGE_TER = 14,
            MIN_IC1_CHARGE = 15,
            MAX_IC1_CHARGE = 16,
            MIN_DOSE_RATE_PRIM = 17,
            MAX_DOSE_RATE_PRIM = 18,
            MIN_DOSE_RATE_SEC = 19,
            MAX_DOSE_RATE_SEC = 20,
            MIN_DOSE_RATE_TER = 21,
            MAX_DOSE_RATE_TER = 22,
            MIN_DOSE_RATE_IC1 = 23,
            MAX_DOSE_RATE_IC1 = 24,
            MIN_BEAM_CURRENT_FB = 25,
            MAX_BEAM_CURRENT_FB = 26,
            X_MIN_FIELD = 59,
            X_MAX_FIELD = 60,
            Y_MIN_FIELD = 61,
            Y_MAX_FIELD = 62,
            X_CURRENT_MIN_PRIM_FB = 27,
            X_CURRENT_MAX_PRIM_FB = 28,
            Y_CURRENT_MIN_PRIM_FB = 29,
            Y_CURRENT_MAX_PRIM_FB = 30,
            X_VOLT_MIN_PRIM_FB = 31,
            X_VOLT_MAX_PRIM_FB = 32,
            Y_VOLT_MIN_PRIM_FB = 33,
            Y_VOLT_MAX_PRIM_FB = 34,
            X_CURRENT_MIN_SEC_FB = 35,
            X_CURRENT_MAX_SEC_FB = 36,
            Y_CURRENT_MIN_SEC_FB = 37,
            Y_CURRENT_MAX_SEC_FB = 38,
            X_VOLT_MIN_SEC_FB = 39,
            X_VOLT_MAX_SEC_FB = 40,
            Y_VOLT_MIN_SEC_FB = 41,
            Y_VOLT_MAX_SEC_FB = 42,
            X_QUAD_CURRENT_MIN_PRIM_FB = 43,
            X_QUAD_CURRENT_MAX_PRIM_FB = 44,
            Y_QUAD_CURRENT_MIN_PRIM_FB = 45,
            Y_QUAD_CURRENT_MAX_PRIM_FB = 46,
            X_QUAD_VOLT_MIN_PRIM_FB = 47,
            X_QUAD_VOLT_MAX_PRIM_FB = 48,
            Y_QUAD_VOLT_MIN_PRIM_FB = 49,
            Y_QUAD_VOLT_MAX_PRIM_FB = 50,
            X_QUAD_CURRENT_MIN_SEC_FB = 51,
            X_QUAD_CURRENT_MAX_SEC_FB = 52,
            Y_QUAD_CURRENT_MIN_SEC_FB = 53,
            Y_QUAD_CURRENT_MAX_SEC_FB = 54,
            X_QUAD_VOLT_MIN_SEC_FB = 55,
            X_QUAD_VOLT_MAX_SEC_FB = 56,
            Y_QUAD_VOLT_MIN_SEC_FB = 57,
            Y_QUAD_VOLT_MAX_SEC_FB = 58,
            X_MIN_WIDTH = 63,
            X_MAX_WIDTH = 64,
            Y_MIN_WIDTH = 65,
            Y_MAX_WIDTH = 66,
            X_POS_LOW = 67,
            X_POS_HIGH = 68,
            Y_POS_LOW = 69,
            Y_POS_HIGH = 70,
            X_MIN_WIDTH_IC1 = 71,
            X_MAX_WIDTH_IC1 = 72,
            Y_MIN_WIDTH_IC1 = 73,
            Y_MAX_WIDTH_IC1 = 74,
            X_POS_LOW_IC1 = 75,
            X_POS_HIGH_IC1 = 76,
            Y_POS_LOW_IC1 = 77,
            Y_POS_HIGH_IC1 = 78,
        }

        /// <summary>
        /// Channel number for each field, with -1 for none. The minimum and maximum limits of one
        /// quantity share a channel; for example, MIN_CHARGE_PRIM and MAX_CHARGE_PRIM both give 1.
        /// </summary>
        private enum SubmapElementsToDacMapping : int
        {
            ELEMENT_ID = -1,
            ELEMENT_TYPE = -1,
            TARGET_CHARGE = -1,
            BEAM_CURRENT_SP = -1,
            X_CURRENT_TARGET_SP = -1,
            Y_CURRENT_TARGET_SP = -1,
            MAX_DURATION = -1,
            MIN_CHARGE_PRIM = 1,
            MAX_CHARGE_PRIM = 1,
            MIN_CHARGE_SEC = 2,
            MAX_CHARGE_SEC = 2,
            MIN_CHARGE_TER = -1,
            MAX_CHARGE_TER = -1,
            MIN_DOSE_RATE_PRIM = 1,
            MAX_DOSE_RATE_PRIM = 1,
            MIN_DOSE_RATE_SEC = 2,
            MAX_DOSE_RATE_SEC = 2,
            MIN_DOSE_RATE_TER = -1,
            MAX_DOSE_RATE_TER = -1,
            MIN_BEAM_CURRENT_FB = -1,
            MAX_BEAM_CURRENT_FB = -1,
            X_MIN_FIELD = 11,
            X_MAX_FIELD = 11,
            Y_MIN_FIELD = 13,
            Y_MAX_FIELD = 13,
            X_CURRENT_MIN_PRIM_FB = 3,
            X_CURRENT_MAX_PRIM_FB = 3,
            Y_CURRENT_MIN_PRIM_FB = 7,
            Y_CURRENT_MAX_PRIM_FB = 7,
            X_VOLT_MIN_PRIM_FB = 4,
            X_VOLT_MAX_PRIM_FB = 4,
            Y_VOLT_MIN_PRIM_FB = 8,
            Y_VOLT_MAX_PRIM_FB = 8,
            X_CURRENT_MIN_SEC_FB = 5,
            X_CURRENT_MAX_SEC_FB = 5,
            Y_CURRENT_MIN_SEC_FB = 9,
            Y_CURRENT_MAX_SEC_FB = 9,
            X_VOLT_MIN_SEC_FB = 6,
            X_VOLT_MAX_SEC_FB = 6,
            Y_VOLT_MIN_SEC_FB = 10,
            Y_VOLT_MAX_SEC_FB = 10,
            X_MIN_WIDTH = -1,
            X_MAX_WIDTH = -1,
            Y_MIN_WIDTH = -1,
            Y_MAX_WIDTH = -1,
            X_POS_LOW = -1,
            X_POS_HIGH = -1,
            Y_POS_LOW = -1,
            Y_POS_HIGH = -1,
            X_MIN_WIDTH_IC1 = -1,
            X_MAX_WIDTH_IC1 = -1,
            Y_MIN_WIDTH_IC1 = -1,
            Y_MAX_WIDTH_IC1 = -1,
            X_POS_LOW_IC1 = -1,
            X_POS_HIGH_IC1 = -1,
            Y_POS_LOW_IC1 = -1,
            Y_POS_HIGH_IC1 = -1,
        }
#endregion
    }
}
