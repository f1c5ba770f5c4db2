// The send and close of a board connection that LedDisplay.cs calls (SendAndConfirm, LedConnection.Disconnect):
// a command goes out as text over the connection's socket (MODE_TCP) or serial port (MODE_COM, MODE_RS232), and
// any reply from the board within DEFAULT_TIMEOUT_MS counts as its confirmation.
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace GARRERIA.HRMWeb.Business
{
    public partial class LedDisplay
    {
        private static bool SendAndConfirm(LedConnection connection, string command)
        {
            byte[] data = Encoding.UTF8.GetBytes(command);
            byte[] reply = new byte[256];
            try
            {
                if (connection.ConnectionMode == MODE_TCP)
                {
                    Socket socket = connection.TcpClient;
                    if (socket == null || !socket.Connected)
                        return false;
                    socket.Send(data);
                    socket.ReceiveTimeout = DEFAULT_TIMEOUT_MS;
                    return socket.Receive(reply) > 0;
                }
                SerialPort port = connection.SerialPort;
                if (port == null || !port.IsOpen)
                    return false;
                port.Write(data, 0, data.Length);
                port.ReadTimeout = DEFAULT_TIMEOUT_MS;
                return port.Read(reply, 0, reply.Length) > 0;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        private partial class LedConnection
        {
            /// <summary>Stops the pending clear timer and closes the socket or serial port.</summary>
            public void Disconnect()
            {
                if (CancellationToken != null)
                    CancellationToken.Cancel();
                if (TcpClient != null)
                {
                    if (TcpClient.Connected)
                        TcpClient.Shutdown(SocketShutdown.Both);
                    TcpClient.Close();
                    TcpClient = null;
                }
                if (SerialPort != null)
                {
                    if (SerialPort.IsOpen)
                        SerialPort.Close();
                    SerialPort = null;
                }
                IsConnected = false;
            }
        }
    }
}
