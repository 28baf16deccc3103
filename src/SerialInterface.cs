using System;
using System.IO.Ports;

namespace TALNETRA
{
    /// <summary>
    /// Client of the bridge board over a serial port. The bridge reaches the chip's 256 byte
    /// registers over I2C and keeps two 256 byte EEPROMs, UNI/O and its own "nano" one.
    ///
    /// Protocol, one request at a time:
    ///   request: command, address, length, then for a write `length` data bytes
    ///   commands: 0x01 I2C read, 0x02 I2C write, 0x03 UNI/O read, 0x04 UNI/O write,
    ///             0x05 nano read, 0x06 nano write
    ///   answer:   one status byte, 0x06 (ACK) or 0x15 (NAK); after an ACK to a read, the
    ///             `length` data bytes
    /// A bridge that does not answer within the read timeout counts as a failure.
    /// </summary>
    public class SerialInterface
    {
        const byte I2C_READ = 0x01, I2C_WRITE = 0x02, UNIO_READ = 0x03, UNIO_WRITE = 0x04, NANO_READ = 0x05, NANO_WRITE = 0x06;
        const byte ACK = 0x06;

        SerialPort port;

        public byte[] chipMem = new byte[256];
        public byte[] unioMem = new byte[256];
        public byte[] nanoMem = new byte[256];

        /// <summary>One line on the last operation and its outcome.</summary>
        public string Report = "";

        public bool IsConnected
        {
            get { return port != null && port.IsOpen; }
        }

        public string[] getComPorts()
        {
            return SerialPort.GetPortNames();
        }

        public bool AttemptSerialConnection(string portName)
        {
            DisconnectUSB();
            try
            {
                port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                port.ReadTimeout = 500;
                port.WriteTimeout = 500;
                port.Open();
                Report = "Opened " + portName + "\r\n\r\n";
                return true;
            }
            catch (Exception e)
            {
                port = null;
                Report = "Failed to open " + portName + ": " + e.Message + "\r\n\r\n";
                return false;
            }
        }

        public void DisconnectUSB()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }

        public bool I2CRead(byte addr, byte len, byte[] buf)
        {
            if (!Read(I2C_READ, "I2C read", addr, len, chipMem))
            {
                return false;
            }
            Array.Copy(chipMem, addr, buf, 0, len);
            return true;
        }

        public bool I2CWrite(byte addr, byte[] data)
        {
            return Write(I2C_WRITE, "I2C write", addr, data, chipMem);
        }

        public bool UNIORead(byte addr, byte len)
        {
            return Read(UNIO_READ, "UNI/O read", addr, len, unioMem);
        }

        public bool UNIOWrite(byte addr, byte[] data)
        {
            return Write(UNIO_WRITE, "UNI/O write", addr, data, unioMem);
        }

        public bool NanoRead(byte addr, byte len)
        {
            return Read(NANO_READ, "Nano read", addr, len, nanoMem);
        }

        public bool NanoWrite(byte addr, byte[] data)
        {
            return Write(NANO_WRITE, "Nano write", addr, data, nanoMem);
        }

        /// <summary>Reads len bytes from addr into mem[addr..].</summary>
        bool Read(byte command, string name, byte addr, byte len, byte[] mem)
        {
            byte[] data = new byte[len];
            bool ok = Transfer(new byte[] { command, addr, len }, data);
            if (ok)
            {
                Array.Copy(data, 0, mem, addr, len);
            }
            return Done(ok, name, addr, len);
        }

        /// <summary>Writes data at addr and, once the bridge acknowledges it, into mem[addr..].</summary>
        bool Write(byte command, string name, byte addr, byte[] data, byte[] mem)
        {
            byte[] request = new byte[3 + data.Length];
            request[0] = command;
            request[1] = addr;
            request[2] = (byte)data.Length;
            data.CopyTo(request, 3);
            bool ok = Transfer(request, new byte[0]);
            if (ok)
            {
                Array.Copy(data, 0, mem, addr, data.Length);
            }
            return Done(ok, name, addr, data.Length);
        }

        bool Done(bool ok, string name, byte addr, int len)
        {
            Report = name + " of " + len + " byte(s) at 0x" + addr.ToString("X2") + (ok ? ": OK" : ": failed") + "\r\n\r\n";
            return ok;
        }

        /// <summary>Sends a request and reads the status byte and, after an ACK, the answer.</summary>
        bool Transfer(byte[] request, byte[] answer)
        {
            if (!IsConnected)
            {
                return false;
            }
            try
            {
                port.DiscardInBuffer();
                port.Write(request, 0, request.Length);
                if (port.ReadByte() != ACK)
                {
                    return false;
                }
                for (int n = 0; n < answer.Length; )
                {
                    n += port.Read(answer, n, answer.Length - n);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
