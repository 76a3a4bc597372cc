/*
 * Keeps one block of device calibration values in unmanaged memory and moves it to and from a
 * comma-separated file beside the executable. ReadCalibrationFromFile must succeed first: it keeps
 * every file line, notes which lines hold data, parses their numbers and fills the block in a
 * fixed group order. GetCalibration then exposes the block by pointer for reading or editing.
 * WriteCalibrationToFile rewrites the recorded data lines from the block and saves the whole file,
 * leaving comment lines where they were. Each operation reports its outcome in an error object
 * rather than by throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GatewayClient
{
    class SCTCalibrationManager
    {
        //Constructor and Dispose
        unsafe public SCTCalibrationManager()
        {
            // The block is a fixed 512 bytes, so _SCTCalibration must fit in it; zeroing it gives
            // defined contents before any file is read.
            calibration_u = (_SCTCalibration*)Marshal.AllocHGlobal(512).ToPointer();
            byte* raw = (byte*)calibration_u;
            for (int i = 0; i < 512; i++)
                raw[i] = 0;
            // Until a read succeeds, GetCalibration returns null and writing is refused.
            calibrationRead = false;
        }

        unsafe void FreeCalibration()
        {
            // The block is freed here only, so any pointer obtained from GetCalibration is invalid
            // afterwards.
            Marshal.FreeHGlobal(new IntPtr(calibration_u));
        }

        ~SCTCalibrationManager()
        {
            // Dispose frees the block only when passed false, which is what this finalizer passes.
            Dispose(false);
        }

        //File and Directory Information
        static String SCTCalibrationFileComment = "#";
        /// <summary>
        /// The file is always looked for in the executable's directory, whatever the working
        /// directory is.
        /// </summary>
        public static readonly string SCTCalibrationFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\SCTCalibration.csv";

        //Software Calibration Tool Structures
        unsafe _SCTCalibration* calibration_u;

        //Error related enums and structures
        public class SCTCalibrationManagerError
        {
            /// <summary>
            /// Holds _None with an empty description when an operation succeeds.
            /// </summary>
            public SCTCalibrationManagerErrorCode errorCode;
            public String description;
        };

        public enum SCTCalibrationManagerErrorCode
        {
            _None,
            _ErrorReadingFile,
            _CalibrationNotLoaded,
            _NotANumberDataElement,
            _CouldNotWriteFile
        }

        //status variables
        bool calibrationRead;

        //Temporal holders
        List<String> fileLines;
        /// <summary>
        /// Indices into fileLines of the non-comment lines, in file order; writing replaces these
        /// same positions so comment lines survive.
        /// </summary>
        List<int> dataLines;
        /// <summary>
        /// All parsed numbers from every data line, flattened into one sequence; line boundaries
        /// are not kept.
        /// </summary>
        List<Single> data;

        public unsafe SCTCalibrationManagerError ReadCalibrationFromFile()
        {
            StreamReader reader = null;
            char[] separator = { ',' };
            String[] temp = null;
            Exception FExcep1 = null;
            Exception FExcep2 = null;
            int index;
            SCTCalibrationManagerError FError = new SCTCalibrationManagerError();

            FError.description = "";
            FError.errorCode = SCTCalibrationManagerErrorCode._None;
         
            // Cleared first, so a read that fails partway leaves the block marked as not loaded
            // even if some fields were already overwritten.
            calibrationRead = false;
            fileLines = new List<String>();
            dataLines = new List<int>();
            data = new List<Single>();

            try
            {
                reader = new StreamReader(SCTCalibrationFile);
            }
            catch (Exception e)
            {
                FExcep1 = e;
                FError.errorCode = SCTCalibrationManagerErrorCode._ErrorReadingFile;
                FError.description = FExcep1.Message;
                // A file that cannot be opened returns at once, with calibrationRead left
                // false.
                return FError;
            }

            while (!reader.EndOfStream)
                fileLines.Add(reader.ReadLine());

            reader.Close();

            /* Look for data lines */
            for (index = 0; index < fileLines.Count; index++)
            {
                // Any line not starting with "#" counts as data, including a blank line, which
                // adds an index but no values.
                if (!fileLines[index].StartsWith(SCTCalibrationFileComment))
                {
                    dataLines.Add(index);
                    temp = fileLines[index].Split(separator);
                    try
                    {
                        /* parse into an array by commas */
                        //remove last empty
                        for (int aux = 0; aux < temp.Length; aux++)
                        {
                            // Writing ends every line with a comma, so Split yields a final empty
                            // field; parsing stops at the first empty field, and any values after
                            // it on that line are ignored.
                            if (temp[aux] == string.Empty)
                                break;
                            else
                                data.Add(Convert.ToSingle(temp[aux], CultureInfo.InvariantCulture));
                        }
                    }
                    catch (Exception e)
                    {
                        FExcep2 = e;
                        FError.errorCode = SCTCalibrationManagerErrorCode._NotANumberDataElement;
                        FError.description = FExcep2.Message;
                        return FError;
                    }               
                }
            }

            /* Values are stored in this order */
            int t = 0;
            try
            {
                /* AIN's offset */
                for (int i = 0; i < 4; i++, t++)
                    calibration_u->AINOffset[i] = Convert.ToInt16(data[t]);

                /* AIN's k */
                for (int i = 0; i < 4; i++, t++)
                    calibration_u->AINk[i] = data[t];

                /* AOUT's offset */
                for (int i = 0; i < 16; i++, t++)
                    calibration_u->AOUTOffset[i] = Convert.ToInt16(data[t]);

                /* AOUT's k */
                for (int i = 0; i < 16; i++, t++)
                    calibration_u->AOUTk[i] = data[t];

                /* Digital in low */
                for (int i = 0; i < 32; i++, t++)
                    calibration_u->DINThresholdLow[i] = Convert.ToInt16(data[t]);

                /* Digital in high */
                for (int i = 0; i < 32; i++, t++)
                    calibration_u->DINThresholdHigh[i] = data[t];

                /* Digital outs */
                for (int i = 0; i < 32; i++, t++)
                    calibration_u->DOUTOffset[i] = Convert.ToInt16(data[t]);

                /* Digital outs' k */
                for (int i = 0; i < 32; i++, t++)
                    calibration_u->DOUTk[i] = data[t];
            }
            catch (Exception e)
            {
                FExcep1 = e;
                FError.errorCode = SCTCalibrationManagerErrorCode._NotANumberDataElement;
                FError.description = FExcep1.Message;
                return FError;
            }

            // Set only after all 168 values have been stored.
            calibrationRead = true;

            return FError;
        }

        public unsafe SCTCalibrationManagerError WriteCalibrationToFile()
        {
            StreamWriter writer = null;
            SCTCalibrationManagerError FError = new SCTCalibrationManagerError();

            FError.description = "";
            FError.errorCode = SCTCalibrationManagerErrorCode._None;

            // Writing relies on fileLines and dataLines from a successful read, so it is refused
            // before one.
            if (!calibrationRead)
            {
                FError.errorCode = SCTCalibrationManagerErrorCode._CalibrationNotLoaded;
                return FError;
            }

            // t indexes data lines, not values: each group is written onto its own line, so the
            // file is expected to have at least eight data lines, one per group in read order.
            int t = 0;

            /* AIN's offset */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 4; i++)
                fileLines[dataLines[t]] += calibration_u->AINOffset[i].ToString() + ",";
            t++;

            /* AIN's k */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 4; i++)
                fileLines[dataLines[t]] += calibration_u->AINk[i].ToString(CultureInfo.InvariantCulture) + ",";
            t++;

            /* AOUT's offset */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 16; i++)
                fileLines[dataLines[t]] += calibration_u->AOUTOffset[i].ToString() + ",";
            t++;

            /* AOUT's k */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 16; i++)
                fileLines[dataLines[t]] += calibration_u->AOUTk[i].ToString(CultureInfo.InvariantCulture) + ",";
            t++;

            /* Digital in low */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 32; i++)
                fileLines[dataLines[t]] += calibration_u->DINThresholdLow[i].ToString() + ",";
            t++;

            /* Digital in high */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 32; i++)
                fileLines[dataLines[t]] += calibration_u->DINThresholdHigh[i].ToString(CultureInfo.InvariantCulture) + ",";
            t++;

            /* Digital outs */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 32; i++)
                fileLines[dataLines[t]] += calibration_u->DOUTOffset[i].ToString() + ",";
            t++;

            /* Digital outs' k */
            fileLines[dataLines[t]] = "";
            for (int i = 0; i < 32; i++)
                fileLines[dataLines[t]] += calibration_u->DOUTk[i].ToString(CultureInfo.InvariantCulture) + ",";
            t++;

            /* Try to write file */
            try
            {
                // Passing false overwrites the file instead of appending. Every kept line is
                // written back in its original order.
                writer = new StreamWriter(SCTCalibrationFile, false);

                for (int i = 0; i < fileLines.Count; i++)
                    writer.WriteLine(fileLines[i]);

                writer.Close();
            }
            catch (Exception e)
            {
                Exception FExcep1 = e;
                FError.errorCode = SCTCalibrationManagerErrorCode._CouldNotWriteFile;
                FError.description = FExcep1.Message;
                return FError;
            }

            return FError;
        }

        /// <summary>
        /// Returns the live unmanaged block rather than a copy, so changes made through the pointer
        /// are what the next write saves.
        /// </summary>
        unsafe public _SCTCalibration* GetCalibration()
        {
            if (calibrationRead)
                return calibration_u;
            else
                return null;
        }

        /// <summary>
        /// Only the false path frees the block, matching the call from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                FreeCalibration();
        }
    }
}
