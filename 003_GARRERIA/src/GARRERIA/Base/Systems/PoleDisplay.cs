/*
 * Drives a 20-character display over a serial port at 9600 baud, 8 data bits, no parity and one
 * stop bit. A static table keyed by port name without regard to case makes each new instance close
 * the port last registered under that name before opening its own. When opening fails the instance
 * stays disconnected, every method returns without writing, and write errors are swallowed.
 */
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace GARRERIA.Base.Systems
{
    public class PoleDisplay
    {
        /// <summary>
        /// Locking this table keeps two constructors from racing on the same name.
        /// </summary>
        private static readonly Dictionary<string, SerialPort> openPorts =
            new Dictionary<string, SerialPort>(StringComparer.OrdinalIgnoreCase);
        private SerialPort mSerialPort;
        private bool connected;

        public PoleDisplay(string com)
        {
            try
            {
                mSerialPort = new SerialPort(com, 9600, Parity.None, 8, StopBits.One);
                lock (openPorts)
                {
                    SerialPort previous;
                    if (openPorts.TryGetValue(com, out previous) && previous.IsOpen)
                        previous.Close();
                    if (!mSerialPort.IsOpen)
                        mSerialPort.Open();
                    openPorts[com] = mSerialPort;
                }

                connected = true;
            }
            catch
            {
                connected = false;
            }
        }

        /// <summary>
        /// The finalizer closes the port only if opening it succeeded.
        /// </summary>
        ~PoleDisplay()
        {
            if (!connected)
                return;
            mSerialPort.Close();
        }

        public void ClearDisplay()
        {
            try
            {
                if (!connected)
                    return;
                byte[] command = new byte[2] { 12, 0 };
                byte[] buffer = command;
                mSerialPort.Write(buffer, 0, buffer.Length);
            }
            catch
            {
            }
        }

        public void Display(string textToDisplay, int line)
        {
            try
            {
                if (!connected)
                    return;
                // Text of 20 characters or fewer is passed through Unicode2NoSign and then
                // centred. For example, 15 characters get (20 - 15) / 2 = 2 leading spaces, and an
                // odd leftover space is dropped.
                if (textToDisplay.Length <= 20)
                {
                    textToDisplay = Utilities.Functions.Unicode2NoSign(textToDisplay);
                    int padding = (20 - textToDisplay.Length) / 2;
                    for (int index = 0; index < padding; ++index)
                        textToDisplay = " " + textToDisplay;
                }
                else
                {
                    // Longer text is cut to its first 20 characters and trimmed, without centring.
                    textToDisplay = textToDisplay.Substring(0, 20).Trim();
                    textToDisplay = Utilities.Functions.Unicode2NoSign(textToDisplay);
                }
                if (line == 0)
                {
                    mSerialPort.Write(textToDisplay);
                }
                else
                {
                    // Any line number other than 0 or 1 writes nothing.
                    if (line != 1)
                        return;
                    byte[] command = new byte[2] { 31, 65 };
                    byte[] buffer = command;
                    mSerialPort.Write(buffer, 0, buffer.Length);
                    mSerialPort.Write(textToDisplay);
                }
            }
            catch
            {
            }
        }
    }
}
