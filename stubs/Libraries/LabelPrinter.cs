// Stand-in for the label printer's API (BXLLApi and SLCS_Comm; the printer is a device that is not
// here). Every call succeeds. What would be printed is kept until Prints, then appended to the
// file label-printer.txt in the working directory: text and barcodes, one line each, and a line
// "----" after each label.
using System.Collections.Generic;
using System.IO;

namespace DORDENOR
{
    public static class SLCS_Comm
    {
        public enum ConnType { SERIAL = 0, PARALLEL = 1, USB = 2, LAN = 3, BLUETOOTH = 5 }

        public enum SLCS_ERROR_CODE
        {
            ERR_CODE_NO_ERROR = 0, ERR_CODE_NO_PAPER = -1, ERR_CODE_COVER_OPEN = -2, ERR_CODE_CUTTER_JAM = -3,
            ERR_CODE_TPH_OVER_HEAT = -4, ERR_CODE_AUTO_SENSING = -5, ERR_CODE_NO_RIBBON = -6,
            ERR_CODE_BOARD_OVER_HEAT = -7, ERR_CODE_MOTOR_OVER_HEAT = -8, ERR_CODE_WAIT_LABEL_TAKEN = -9,
            ERR_CODE_CONNECT = -10, ERR_CODE_GETNAME = -11, ERR_CODE_OFFLINE = -12,
        }
    }

    public static class BXLLApi
    {
        public const string OutputFile = "label-printer.txt";
        static readonly List<string> buffer = new List<string>();

        public static int GetPrinterDPI() => 203;
        public static int ConnectPrinterEx(int connType, string portName, int baudrate, int dataBit, int parity, int stopBit) => 0;
        public static int DisconnectPrinter() => 0;
        public static int ClearBuffer() { buffer.Clear(); return 0; }
        public static int SetConfigOfPrinter(int speed, int density, int orientation, bool autoCut, int cuttingPeriod, bool backFeeding) => 0;
        public static int SetCharacterset(int internationalCharSet, int codePage) => 0;
        public static int SetPaper(int horizontalMagin, int verticalMargin, int paperWidth, int paperLength, int mediaType, int offSet, int gapLength) => 0;
        public static int PrintDirect(string command, bool addCrLf) => 0;

        public static int PrintTrueFont(int x, int y, string fontName, int fontSize, int rotation, bool italic, bool bold, bool underline, string text, bool compression)
        {
            buffer.Add(text);
            return 0;
        }

        public static int Print1DBarcode(int x, int y, int barcodeType, int narrowBarWidth, int wideBarWidth, int height, int rotation, int hri, string data)
        {
            buffer.Add("BARCODE " + data);
            return 0;
        }

        public static int Prints(int labelSet, int copiesOfEachLabel)
        {
            for (int i = 0; i < labelSet * copiesOfEachLabel; i++)
            {
                File.AppendAllLines(OutputFile, buffer);
                File.AppendAllLines(OutputFile, new[] { "----" });
            }
            buffer.Clear();
            return 0;
        }
    }
}
