using System.Runtime.InteropServices;

namespace PrivoVan
{
    /// <summary>
    /// The testers' pass/fail lamp: an LED that can name the channel it shows.
    /// </summary>
    [ComVisible(false)]
    public class valbezaLED : NationalInstruments.UI.WindowsForms.Led
    {
        public Channel channel { get; set; }
        public string channelUniqueID { get; set; }
        public bool Readback { get; set; }
        public ReadbackChannel ReadbackChannel { get; set; }
        public NationalInstruments.UI.LedStyle LEDStyle { get { return LedStyle; } set { LedStyle = value; } }
        public System.Windows.Forms.BorderStyle BorderStyle { get; set; }
    }
}
