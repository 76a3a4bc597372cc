/*
 * Defines a skeleton board type built on VALBEZABoard. It exposes four typed events with matching
 * cached data structs, overrides the base's message, error and XML hooks, and passes 2 to the base
 * constructor. Only SaveXML and setValue return a concrete result; the remaining hooks act as
 * placeholders to be filled in for a real board.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;


namespace PrivoVan
{
    [ComVisibleAttribute(false)]
    public partial class VALBEZA_TemplateBoard : VALBEZABoard
    {

        /// <summary>
        /// Each event carries one of the empty structs defined below, through the delegates
        /// declared at the end of the class.
        /// </summary>
        public event GetValueDelegate DeviceValueIn;
        public event GetConfigurationDelegate DeviceConfigurationIn;
        public event GetCalibrationDelegate DeviceCalibrationIn;
        public event GetOutputDelegate DeviceOutputIn;

        /// <summary>
        /// Returns the cached struct; because it is a value type, callers receive a copy.
        /// </summary>
        public VALBEZA_TemplateBoard.DeviceValue value
        {
            get { return _value; }
        }

        public VALBEZA_TemplateBoard.DeviceOutput output
        {
            get { return _output; }
        }

        public VALBEZA_TemplateBoard.DeviceConfiguration configuration
        {
            get { return _configuration; }
        }

        public VALBEZA_TemplateBoard.DeviceCalibration calibration
        {
            get { return _calibration; }
        }

        //Template board constructor, must call the VALBEZABoard base constructor
        //Debug print out for diagnostic mode

        public VALBEZA_TemplateBoard(): base(2)
        {
            if (VALBEZABoard.DiagnosticMode)
            {
            }
        }


        //Process expected responses from board communication
        //This is executed on the parent loop thread
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            if (IOmessage.Data.Length < 0) { }
        }

        //Interpret data recieved from board

        VALBEZA_TemplateBoard.DeviceValue _value;

        /// <summary>
        /// Messages flagged with Error are ignored. The event passes the cached _value, and the
        /// null check avoids a call when nobody has subscribed.
        /// </summary>
        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            if (!value.Error)
                if (value.Data.Length < 0)
                {
                    if (DeviceValueIn != null) DeviceValueIn(_value);
                }
        }

        VALBEZA_TemplateBoard.DeviceOutput _output;

        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            if (!output.Error)
                if (output.Data.Length < 0)
                {
                    if (DeviceOutputIn != null) DeviceOutputIn(_output);
                }
        }

        VALBEZA_TemplateBoard.DeviceCalibration _calibration;

        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            if (!calibration.Error)
                if (calibration.Data.Length < 0)
                {
                    if (DeviceCalibrationIn != null) DeviceCalibrationIn(_calibration);
                }
        }

        VALBEZA_TemplateBoard.DeviceConfiguration _configuration;

        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            if (!configuration.Error)
                if (configuration.Data.Length < 0)
                {
                    if (DeviceConfigurationIn != null) DeviceConfigurationIn(_configuration);
                }
        }

        //Process expected responses from host communication
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            try
            {
                int command = BSmessage.Command;
            }
            catch (Exception) { }
        }

        //Handle any type of error from communication with board
        protected override void TimeoutErrorBS()
        {
        }
        protected override void EchoErrorBS()
        {
        }
        protected override void ChecksumErrorBS()
        {
        }
        protected override void MessageSuccessBS()
        {
        }

        //Load/save xml data to Loops.XML

        public override void LoadXML(System.Xml.XmlNode loopNode) { }

        /// <summary>
        /// Writes a board element with type Template, the name and the address.
        /// SecurityElement.Escape turns markup characters into entities, so the name "A&amp;B" is
        /// written as A&amp;amp;B and the XML stays well formed.
        /// </summary>
        public override string SaveXML()
        {
            string xmlAppend = "\t<board>\n";
            xmlAppend += "\t<type>Template</type>\n";
            xmlAppend += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            xmlAppend += "\t<address>" + Address.ToString() + "</address>\n";
            xmlAppend += "\t</board>\n";
            return xmlAppend;
        }

        //Send a command to a wire

        public override bool setValue(int wire, DataType data)
        {
            // Sends nothing and always reports success for any wire and data.
            return true;
        }

        /// <summary>
        /// These structs hold no fields, so every event delivers an empty value.
        /// </summary>
        public struct DeviceValue { }
        public struct DeviceOutput { }
        public struct DeviceConfiguration { }
        public struct DeviceCalibration { }

        #region Asynchronous Delegates
        /// <summary>
        /// ComVisible(false) keeps the delegate out of the assembly's COM type export.
        /// </summary>
        [ComVisibleAttribute(false)]
        public delegate void GetValueDelegate(DeviceValue value);
        [ComVisibleAttribute(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        [ComVisibleAttribute(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        [ComVisibleAttribute(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);
        #endregion
    }
}
