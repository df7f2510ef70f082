using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace DORDENOR
{
    /// <summary>
    /// Reads the truck-scale indicator on a serial port. A background thread reads the port and
    /// raises NewSerialDataRecieved once per line (CR or LF ends a frame), on that thread; the
    /// handler moves to the UI thread itself. Reading on a thread instead of the DataReceived
    /// event also works under Mono, which does not raise DataReceived.
    /// Under Mono the port name is a file path ("COM1" in the working directory, usually a link to
    /// the device). A device that refuses serial settings, such as the pseudo-terminal a
    /// serial-over-network bridge gives, is then read as a plain stream.
    /// </summary>
    public class SerialPortManager : IDisposable
    {
        private SerialPort _serialPort;
        private Stream _stream;
        private Thread _readThread;
        private volatile bool _keepReading;

        public SerialSettings CurrentSerialSettings { get; } = new SerialSettings();

        public event EventHandler<SerialDataEventArgs> NewSerialDataRecieved;

        /// <summary>
        /// Opens the port with CurrentSerialSettings and starts reading. A port already open is
        /// closed first. Opening errors (no such port, port in use) reach the caller.
        /// </summary>
        public void StartListening()
        {
            StopListening();

            _serialPort = new SerialPort(CurrentSerialSettings.PortName,
                                         CurrentSerialSettings.BaudRate,
                                         CurrentSerialSettings.Parity,
                                         CurrentSerialSettings.DataBits,
                                         CurrentSerialSettings.StopBits);
            _serialPort.ReadTimeout = 500;
            try
            {
                _serialPort.Open();
                _stream = _serialPort.BaseStream;
            }
            catch (IOException) when (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(CurrentSerialSettings.PortName))
            {
                _serialPort.Dispose();
                _serialPort = null;
                _stream = new FileStream(CurrentSerialSettings.PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            }

            _keepReading = true;
            _readThread = new Thread(ReadPort);
            _readThread.IsBackground = true;
            _readThread.Start();
        }

        public void StopListening()
        {
            _keepReading = false;
            if (_readThread != null && _readThread != Thread.CurrentThread)
            {
                _readThread.Join(2000);
            }
            _readThread = null;

            if (_stream != null && _serialPort == null) _stream.Dispose();
            _stream = null;

            if (_serialPort != null)
            {
                if (_serialPort.IsOpen) _serialPort.Close();
                _serialPort.Dispose();
                _serialPort = null;
            }
        }

        private void ReadPort()
        {
            byte[] buffer = new byte[256];
            List<byte> frame = new List<byte>();

            while (_keepReading)
            {
                int count;
                try
                {
                    count = _stream.Read(buffer, 0, buffer.Length);
                    if (count == 0) break;
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The port was closed or the device went away.
                    break;
                }

                for (int i = 0; i < count; i++)
                {
                    byte b = buffer[i];
                    if (b == '\r' || b == '\n')
                    {
                        if (frame.Count > 0) NewSerialDataRecieved?.Invoke(this, new SerialDataEventArgs(frame.ToArray()));
                        frame.Clear();
                    }
                    else if (frame.Count < 1024)
                    {
                        frame.Add(b);
                    }
                }
            }
        }

        public void Dispose()
        {
            StopListening();
        }
    }
}
