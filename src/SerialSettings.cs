using System.IO.Ports;

namespace DORDENOR
{
    /// <summary>
    /// Port settings of the truck-scale indicator. ComPortListening sets them per site before
    /// SerialPortManager.StartListening opens the port.
    /// </summary>
    public class SerialSettings
    {
        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
    }
}
