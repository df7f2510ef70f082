using System;

namespace DORDENOR
{
    /// <summary>
    /// One frame from the scale, without its line end. A weight frame is 14 ASCII characters, for
    /// example "ST,GS,+0001234".
    /// </summary>
    public class SerialDataEventArgs : EventArgs
    {
        public byte[] Data;

        public SerialDataEventArgs(byte[] dataInByteArray)
        {
            Data = dataInByteArray;
        }
    }
}
