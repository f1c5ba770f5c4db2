/*
 * Sends text to networked LED display boards, keeping one shared TCP connection per device id.
 * Device addresses come from a database table loaded into DataTable, and connection objects sit in
 * a static concurrent dictionary that every instance shares. A display call looks up the address,
 * gets or creates the device's connection, and connects under that connection's lock if needed. It
 * then builds a command string, sends it through SendAndConfirm, and may start background tasks
 * that send a clearing command after a delay. LoadData must have filled DataTable first, because
 * address lookups search only that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;

namespace GARRERIA.HRMWeb.Business
{
    public partial class LedDisplay : ObjectBase
    {
        /// <summary>
        /// Mode codes stored in LedConnection.ConnectionMode; connections created here get
        /// MODE_TCP, and GetAllDeviceStatus labels any other value as RS232.
        /// </summary>
        private const int MODE_TCP = 0;
        private const int MODE_COM = 1;
        private const int MODE_RS232 = 2;
        private const int DEFAULT_TIMEOUT_MS = 500;
        /// <summary>
        /// Static, so all LedDisplay instances share one connection per device id; an entry stays
        /// until CleanupInactiveConnections or DisconnectDevice removes it.
        /// </summary>
        private static readonly ConcurrentDictionary<int, LedConnection> _concurrentConnections = new ConcurrentDictionary<int, LedConnection>();
        /// <summary>
        /// Serializes cleanup passes against each other only; display calls lock per connection
        /// instead.
        /// </summary>
        private static readonly object healthCheckLock = new object();
        /// <summary>
        /// Starting BaudRate for LedConnectionModel.
        /// </summary>
        private const int DEFAULT_BAUD_RATE = 115200;

        public LedDisplay(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, AppConstants.PROCEDURE_LEDDISPLAY_STRING)
        {
            // Loading here lets a new instance resolve device addresses at once; rows added to the
            // database later are only seen after LoadData runs again.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Load dữ liệu LedDisplay
        /// </summary>
        public override void LoadData()
        {
            // Clearing before the refill makes a reload replace the old rows instead of adding to
            // them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            string l_StringSqlCommand = AppConstants.SQL_LEDDISPLAY_QUERY_STRING;
            DbCommand l_SqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(l_StringSqlCommand);
            this.GARRERIAMain.DbMain.LoadDataSet(l_SqlStringCommand, this.DataSet, this.TableName);
            // Re-reads the table from the DataSet so DataTable points at the filled table,
            // including on the first call when it was still null.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Writes up to two lines, H1 and H2, to one device, and starts a timer that clears H2 when
        /// H2 text is given. Failures come back as Success=false instead of being thrown: unknown
        /// device, bad configuration, failed connect, missing confirmation, or any exception, which
        /// becomes an "Error:" message.
        /// </summary>
        public LedResult<object> DisplayWithTimer(int idDevice, string textH1, string textH2, int timeoutSeconds, string colorH1 = "C1", string colorH2 = "C1")
        {
            try
            {
                // Lấy thông tin kết nối
                var connectionInfo = GetConnectionInfo(idDevice);
                if (!connectionInfo.HasValue)
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = "Device not found: " + idDevice
                    };
                }

                // GetConnectionInfo already returns null for an empty address or a non-positive
                // port, so this check repeats that rule.
                if (string.IsNullOrEmpty(connectionInfo.Value.Item1) || connectionInfo.Value.Item2 <= 0)
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = "Device configuration is invalid"
                    };
                }
                // Lấy hoặc tạo kết nối
                var result = GetOrCreateConnection(idDevice, connectionInfo.Value.Item1, connectionInfo.Value.Item2);

                // The per-device lock covers connecting, sending and timer setup, so two callers
                // for one device cannot interleave commands on its socket; the timer task takes
                // the same lock before it sends its clear.
                lock (result.lockObject)
                {
                    // Connects lazily: an entry found in the dictionary but marked disconnected is
                    // reconnected on the same object.
                    if (!result.IsConnected)
                    {
                        var connectResult = ConnectToLed(result, connectionInfo.Value.Item1, connectionInfo.Value.Item2);
                        if (!connectResult.Success)
                        {
                            return connectResult;
                        }
                    }
                    // && binds tighter than ||, so this branch is taken when both texts are empty,
                    // or when timeoutSeconds is zero or negative even with text present; either
                    // way it returns success and sends no command.
                    if (String.IsNullOrEmpty(textH1) && String.IsNullOrEmpty(textH2) || timeoutSeconds <= 0)
                    {
                        return new LedResult<object>
                        {
                            Success = true,
                            Message = "Sent empty message to clear display"
                        };
                    }
                    // Example: textH1 "A", textH2 "B" and the default colors give
                    // "DH1C1FixedSpaceAH2C1FixedSpaceBOu"; with only H1 the result is
                    // "DH1C1FixedSpaceAOu".
                    string l_lineText = "D";
                    if (!String.IsNullOrEmpty(textH1))
                    {
                        var l_H1Command = new[] { "" + l_lineText, "H1", colorH1, "FixedSpace", textH1 };
                        l_lineText = String.Concat(l_H1Command);
                    }
                    if (!String.IsNullOrEmpty(textH2))
                    {
                        var l_H1Command = new[] { "" + l_lineText, "H2", colorH2, "FixedSpace", textH2 };
                        l_lineText = String.Concat(l_H1Command);
                    }
                    l_lineText = String.Concat(l_lineText, "Ou");
                    // A false result leaves the connection in the dictionary and still marked
                    // connected, so the next call sends on the same socket.
                    var SendResult = SendAndConfirm(result, l_lineText);
                    if (!SendResult)
                    {
                        return new LedResult<object>
                        {
                            Success = false,
                            Message = "Message sent but no confirmation received updated"
                        };
                    }

                    // Only H2 is timed; H1 stays on the board. Each call replaces any earlier
                    // timer on this connection.
                    if (!String.IsNullOrEmpty(textH2))
                    {
                        StartAutoDisconnectTimer(result, timeoutSeconds, 2);
                    }

                    // LastUsed is refreshed only after a confirmed send;
                    // CleanupInactiveConnections compares against it, so devices whose sends fail
                    // age out.
                    result.LastUsed = DateTime.Now;
                }
                return new LedResult<object>
                {
                    Success = true,
                    Message = $"Updated LED Display {idDevice} - H1:{textH1}, H2:{textH2} , timeout: {timeoutSeconds}s successfully",
                    Data = new { idDevice, textH1, textH2, timeoutSeconds, colorH1, colorH2 }
                };
            }
            catch (Exception ex)
            {
                return new LedResult<object>
                {
                    Success = false,
                    Message = "Error: " + ex.Message
                };
            }
        }

        /// <summary>
        /// Returns the address and port from the device's row, or null if the table is null or
        /// empty, no row matches, the address is empty, the port is not positive, or any exception
        /// occurs. A Port value that does not parse as an integer falls back to 5005.
        /// </summary>
        private (string, int)? GetConnectionInfo(int idDevice)
        {
            try
            {
                // Tìm trong DataTable đã load
                if (DataTable?.Rows.Count > 0)
                {
                    // Only the first row with a matching Id is used.
                    var rows = DataTable.Select($"Id={idDevice}");
                    if (rows.Length > 0)
                    {
                        var row = rows[0];
                        var ipAddress = row["IPAddress"]?.ToString() ?? "";
                        var port = int.TryParse(row["Port"]?.ToString(), out var p) ? p: 5005;

                        if (!string.IsNullOrEmpty(ipAddress) && port > 0)
                        {
                            return (ipAddress, port);
                        }
                    }
                }

                // Nếu không tìm thấy, trả về default
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// GetOrAdd returns any existing entry unchanged, so a changed address in the table is only
        /// applied when ConnectToLed runs on a disconnected entry. Under contention the factory may
        /// run more than once, but only one object is stored and returned to all callers.
        /// </summary>
        private LedConnection GetOrCreateConnection(int deviceId, string ipAddress, int port)
        {
            return _concurrentConnections.GetOrAdd(deviceId, key => new LedConnection
            {
                DeviceId = deviceId,
                ConnectionMode = MODE_TCP,
                IpAddress = ipAddress,
                Port = port,
                IsConnected = false,
                LastUsed = DateTime.Now
            });
        }
        /// <summary>
        /// Connection settings for TCP or serial use; BaudRate starts at DEFAULT_BAUD_RATE.
        /// </summary>
        public class LedConnectionModel
        {
            public int ConnectionMode { get; set; }
            public string IpAddress { get; set; }
            public int Port { get; set; }
            public string ComPort { get; set; }
            public int BaudRate { get; set; } = DEFAULT_BAUD_RATE;

            // LED ID settings for display commands
            public int? LedId { get; set; }
            public bool UseLedId { get; set; }  // Whether to use specific LedId
        }


        public class LedTextModel
        {
            /// <summary>
            /// Starts as an empty list, so Rows is never null on a new instance.
            /// </summary>
            public List<LedRowModel> Rows { get; set; } = new List<LedRowModel>();
            public bool UseColor { get; set; }
        }

        public class LedRowModel
        {
            public int RowNumber { get; set; }
            public string Text { get; set; }
            public string Color { get; set; }
            public bool IsEnabled { get; set; }
        }

        public class LedSetupModel
        {
            public string SetupType { get; set; }
            public string FontName { get; set; }
            public int? RowNumber { get; set; }
            public string Alignment { get; set; }
            public int? Speed { get; set; }
        }

        /// <summary>
        /// Result envelope returned by the display, disconnect and status methods in place of
        /// thrown exceptions; Data is filled only on some success paths.
        /// </summary>
        public class LedResult<T>
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public T Data { get; set; }
            public string Command { get; set; }
        }

        public class ConnectionStatus
        {
            public bool IsConnected { get; set; }
            public string ConnectionMode { get; set; }
            public string IpAddress { get; set; }
            public int Port { get; set; }
            public string ComPort { get; set; }
            public int BaudRate { get; set; }
        }
        private partial class LedConnection
        {
            public int DeviceId { get; set; }
            /// <summary>
            /// The open socket; it is replaced on every ConnectToLed call.
            /// </summary>
            public Socket TcpClient { get; set; }
            public IPEndPoint IpEndPoint { get; set; }
            public SerialPort SerialPort { get; set; }
            public int ConnectionMode { get; set; }
            public bool IsConnected { get; set; }
            public string IpAddress { get; set; }
            public int Port { get; set; }
            public string ComPort { get; set; }
            public int BaudRate { get; set; }
            /// <summary>
            /// Source for the pending StartAutoDisconnectTimer delay; starting a new timer cancels
            /// this one and replaces it.
            /// </summary>
            public CancellationTokenSource CancellationToken { get; set; }
            /// <summary>
            /// Idle timestamp used by CleanupInactiveConnections; set at creation and after
            /// confirmed sends.
            /// </summary>
            public DateTime LastUsed { get; set; }
            /// <summary>
            /// Per-device lock held by display calls, DisconnectDevice and the timer tasks, so
            /// commands to one device run one at a time.
            /// </summary>
            public readonly object lockObject = new object();
        }
        /// <summary>
        /// Opens a new IPv4 TCP socket to the address and waits up to 5 seconds for it to connect.
        /// On success it marks the connection connected and records the address; on timeout or a
        /// failed connect it closes the socket and returns failure with IsConnected still false, so
        /// the next call tries again. Text that IPAddress.Parse rejects throws, and the catch
        /// reports it.
        /// </summary>
        private LedResult<object> ConnectToLed(LedConnection connection, string ipAddress, int port)
        {
            try
            {
                connection.IpEndPoint = new IPEndPoint(IPAddress.Parse(ipAddress), port);
                connection.TcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                var result = connection.TcpClient.BeginConnect(connection.IpEndPoint, null, null);
                // Blocks the calling thread for up to 5000 ms while the caller holds the device
                // lock, so other calls for the same device wait.
                var success = result.AsyncWaitHandle.WaitOne(5000, true);

                // EndConnect runs only after the wait signals; a refused connection surfaces there
                // as an exception and goes to the catch.
                if (success)
                    connection.TcpClient.EndConnect(result);

                if (!success || !connection.TcpClient.Connected)
                {
                    connection.TcpClient?.Close();
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = string.Format("Cannot connect to {0}:{1} within 5s", connection.DeviceId, ipAddress, port)
                    };
                }

                // Set only after Connected is confirmed, so IsConnected never reports a socket
                // that failed to connect here.
                connection.IsConnected = true;
                connection.IpAddress = ipAddress;
                connection.Port = port;

                return new LedResult<object>
                {
                    Success = true,
                    Message = string.Format("Connected to LED Display {0} via TCP/IP and imported all properties", connection.DeviceId)
                };
            }
            catch (Exception ex)
            {
                return new LedResult<object>
                {
                    Success = false,
                    Message = string.Format("Error connecting to LED Display {0}: {1}", connection.DeviceId, ex.Message)
                };
            }
        }
        /// <summary>
        /// After the delay it sends a clearing command under the device lock and leaves the socket
        /// open. rowNumber 2 sends "DH2Ou" and any other value sends "DOu". The send result and any
        /// exception are ignored, and a cancelled delay ends the task quietly.
        /// </summary>
        private void StartAutoDisconnectTimer(LedConnection connection, int timerSeconds, int rowNumber = 2)
        {
            // Cancel any existing timer
            connection.CancellationToken?.Cancel();
            // Example: timerSeconds 10 waits 10000 ms; a second call on the same connection within
            // that time cancels the first wait, so only the later timer sends its clear.
            connection.CancellationToken = new CancellationTokenSource();

            var task = Task.Run(async () =>
            {
                try
                {
                    await System.Threading.Tasks.Task.Delay(timerSeconds * 1000, connection.CancellationToken.Token);

                    lock (connection.lockObject)
                    {
                        // Re-checked inside the lock because the connection may have been
                        // disconnected, or the timer replaced, during the delay.
                        if (connection.IsConnected && !connection.CancellationToken.Token.IsCancellationRequested)
                        {
                            // Clear only the H2 line, keep connection open
                            string clearCommand = rowNumber == 2 ? "DH2Ou" : "DOu";
                            SendAndConfirm(connection, clearCommand);
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Timer was cancelled, do nothing
                }
                catch (Exception)
                {
                }
            }, connection.CancellationToken.Token);
        }
        /// <summary>
        /// Removes every connection whose LastUsed is older than now minus maxIdleTime and calls
        /// Disconnect on it. With maxIdleTime of 10 minutes, entries last used more than 10 minutes
        /// ago are dropped. Keys are collected first and removed in a second pass, so the
        /// dictionary being walked is not changed mid-loop.
        /// </summary>
        public static void CleanupInactiveConnections(TimeSpan maxIdleTime)
        {
            lock (healthCheckLock)
            {
                var cutoffTime = DateTime.Now.Subtract(maxIdleTime);
                var connectionsToRemove = new List<int>();

                // Enumerating a ConcurrentDictionary does not throw if other threads add or remove
                // entries meanwhile, so the keys collected may be slightly out of date.
                foreach (var kvp in _concurrentConnections)
                {
                    if (kvp.Value.LastUsed < cutoffTime)
                    {
                        connectionsToRemove.Add(kvp.Key);
                    }
                }

                foreach (var deviceId in connectionsToRemove)
                {
                    // TryRemove returns false if DisconnectDevice already removed the entry, so no
                    // connection is disconnected twice by this loop.
                    if (_concurrentConnections.TryRemove(deviceId, out var connection))
                    {
                        connection.Disconnect();
                    }
                }
            }
        }
        /// <summary>
        /// Removes the entry first, so new calls build a fresh connection, then disconnects under
        /// the device lock so any send in progress finishes first. A device with no entry,
        /// including one already removed by cleanup, gets Success=false.
        /// </summary>
        public LedResult<object> DisconnectDevice(int deviceId)
        {
            try
            {
                if (_concurrentConnections.TryRemove(deviceId, out var connection))
                {
                    lock (connection.lockObject)
                    {
                        connection.Disconnect();
                    }

                    return new LedResult<object>
                    {
                        Success = true,
                        Message = string.Format("Disconnected LED Display {0}", deviceId)
                    };
                }

                return new LedResult<object>
                {
                    Success = false,
                    Message = string.Format("Device {0} is not connected", deviceId)
                };
            }
            catch (Exception ex)
            {
                return new LedResult<object>
                {
                    Success = false,
                    Message = string.Format("Error disconnecting device {0}: {1}", deviceId, ex.Message)
                };
            }
        }
        /// <summary>
        /// Snapshot of every cached connection, keyed by device id, with its mode shown as "TCP/IP"
        /// or "RS232". Fields are read without the device locks, so each value reflects some moment
        /// during the walk.
        /// </summary>
        public LedResult<Dictionary<int, object>> GetAllDeviceStatus()
        {
            try
            {
                var result = new Dictionary<int, object>();

                foreach (var kvp in _concurrentConnections)
                {
                    var connection = kvp.Value;
                    result[kvp.Key] = new
                    {
                        deviceId = connection.DeviceId,
                        isConnected = connection.IsConnected,
                        ipAddress = connection.IpAddress,
                        port = connection.Port,
                        lastUsed = connection.LastUsed,
                        connectionMode = connection.ConnectionMode == MODE_TCP ? "TCP/IP" : "RS232"
                    };
                }

                return new LedResult<Dictionary<int, object>>
                {
                    Success = true,
                    Data = result,
                    Message = string.Format("Retrieved status for {0} connections", result.Count)
                };
            }
            catch (Exception ex)
            {
                return new LedResult<Dictionary<int, object>>
                {
                    Success = false,
                    Message = string.Format("Error getting device status: {0}", ex.Message)
                };
            }
        }

        public LedResult<object> SendQuickText(string text, int row = 1, string color = "RED")
        {
            throw new NotImplementedException("SendQuickText requires connection management logic");
        }      
        /// <summary>
        /// Sends several rows in one command, then starts an independent timer for each listed row
        /// with a positive duration. Validation runs in order: a non-empty textLines, rows within
        /// 1–81, a known device with valid configuration, a successful connect, then a confirmed
        /// send. Any failure returns Success=false before timers start.
        /// </summary>
        public LedResult<object> DisplayLedTimerTest(
       int idDevice,
       Dictionary<int, string> textLines,
       Dictionary<int, int?> timerSeconds = null,
       Dictionary<int, string> colors = null,
       string alignment = "Left",
       bool clearOnTimeout = true,
       Action<int, int, bool> onComplete = null)
        {
            try
            {
                if (textLines == null || !textLines.Any())
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = "No text lines provided"
                    };
                }

                // Validate khi dòng
                var invalidRows = textLines.Keys.Where(k => k < 1 || k > 81);
                // Example: keys 0 and 90 give "Invalid rows: 0, 90. Use 1-81".
                if (invalidRows.Any())
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = string.Format("Invalid rows: {0}. Use 1-81", string.Join(", ", invalidRows))
                    };
                }


                // Lấy thông tin kết nối từ database hoặc cache
                var connectionInfo = GetConnectionInfo(idDevice);
                if (!connectionInfo.HasValue)
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = "Device not found: " + idDevice
                    };
                }

                if (string.IsNullOrEmpty(connectionInfo.Value.Item1) || connectionInfo.Value.Item2 <= 0)
                {
                    return new LedResult<object>
                    {
                        Success = false,
                        Message = "Device configuration is invalid"
                    };
                }



                // Lấy hoặc tạo kết nối
                var connection = GetOrCreateConnection(idDevice, connectionInfo.Value.Item1, connectionInfo.Value.Item2);

                lock (connection.lockObject)
                {
                    if (!connection.IsConnected)
                    {
                        var connectResult = ConnectToLed(connection, connectionInfo.Value.Item1, connectionInfo.Value.Item2);
                        if (!connectResult.Success)
                        {
                            return connectResult;
                        }
                    }

                    // 1. Gửi nhiều dòng đồng thời
                    var command = BuildMultiLineCommand(textLines, colors, alignment);
                    var sendResult = SendAndConfirm(connection, command);

                    if (!sendResult)
                    {
                        return new LedResult<object>
                        {
                            Success = false,
                            Message = "Message sent but no confirmation received"
                        };
                    }

                    // 2. Set timer cho các dòng có timer (invisible)
                    var timerInfo = new List<string>();
                    // Timers start only for rows that also appear in textLines and have a positive
                    // duration; other entries are skipped and left out of the message. Timers are
                    // never cancelled by later calls for the device.
                    if (timerSeconds != null)
                    {
                        foreach (var kvp in timerSeconds)
                        {
                            int row = kvp.Key;
                            var duration = kvp.Value;

                            if (duration.HasValue && duration.Value > 0)
                            {
                                if (textLines.ContainsKey(row))
                                {
                                    // Set timer cho dòng này
                                    SetInvisibleTimerForRow(
                                        connection,
                                        row,
                                        duration.Value,
                                        clearOnTimeout,
                                        onComplete
                                    );

                                    timerInfo.Add(string.Format("Row {0}:{1}s", row, duration.Value));
                                }
                            }
                        }
                    }

                    connection.LastUsed = DateTime.Now;

                    // Colors default to "A" for rows with no entry, the same default
                    // BuildMultiLineCommand uses, so the reported details match the command sent.
                    var lineDetails = textLines.Select(kvp => new
                    {
                        row = kvp.Key,
                        text = kvp.Value,
                        color = colors?.ContainsKey(kvp.Key) == true ? colors[kvp.Key] : "A",
                        timerSeconds = timerSeconds?.ContainsKey(kvp.Key) == true ? timerSeconds[kvp.Key] : null
                    });

                    return new LedResult<object>
                    {
                        Success = true,
                        Message = string.Format("Display {0} snapshot", idDevice) +
                            " with lines [" +
                            string.Join(", ", textLines.Keys) +
                            "]" +
                            (timerInfo.Any() ? " + timers:" + string.Join(", ", timerInfo) : ""),
                        Data = new
                        {
                            deviceId = idDevice,
                            lines = lineDetails,
                            alignment = alignment,
                            clearOnTimeout = clearOnTimeout,
                            command = command
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                return new LedResult<object>
                {
                    Success = false,
                    Message = string.Format("Error displaying snapshot: {0}", ex.Message)
                };
            }
        }

        /// <summary>
        /// Xây dựng lệnh cho nhiều dòng
        /// </summary>
        private string BuildMultiLineCommand(
     Dictionary<int, string> textLines,
     Dictionary<int, string> colors,
     string alignment)
        {
            // Example: textLines {2:"B", 1:"A"}, colors {1:"C1"} and alignment "center" give
            // "DML1+H1C1FixedSpaceA+H2AFixedSpaceBOu". Rows go in ascending order, and each row is
            // prefixed with "+". Rows with empty text are left out.
            var cmd = new System.Text.StringBuilder();

            // Bắt đầu lệnh
            cmd.Append("D");

            // Thêm căn lề nếu cần
            if (!string.IsNullOrEmpty(alignment) && alignment != "Left")
            {
                // Upper-casing makes "center" and "right" match in any case; any other value adds
                // no alignment code.
                var alignUpper = alignment.ToUpper();
                if (alignUpper == "CENTER")
                {
                    cmd.Append("ML1");
                }
                else if (alignUpper == "RIGHT")
                {
                    cmd.Append("ML2");
                }
                // Left không cần escape sequence
            }

            // Thêm từng dòng theo thứ tự
            foreach (var kvp in textLines.OrderBy(x => x.Key))
            {
                int row = kvp.Key;
                string lineText = kvp.Value;

                if (!string.IsNullOrEmpty(lineText))
                {
                    // Lấy màu cho dòng này
                    string color = colors?.ContainsKey(row) == true ? colors[row] : "A";

                    // Thêm dòng: H{số}{màu}FixedSpace{text}
                    cmd.Append(string.Format("+H{0}{1}FixedSpace{2}", row, color, lineText));
                }
            }

            // Kết thúc lệnh
            cmd.Append("Ou");

            return cmd.ToString();
        }

        /// <summary>
        /// Set timer cho một dòng cụ thể và ẩn nó khi hết giờ
        /// </summary>
        private void SetInvisibleTimerForRow(
            LedConnection connection,
            int rowNumber,
            int seconds,
            bool clearOnTimeout,
            Action<int, int, bool> onComplete)
        {
            // Each row gets its own token source, which nothing outside this method can reach, so
            // the timer always runs its full delay.
            var cts = new CancellationTokenSource();

            Task.Run(async () =>
            {
                bool success = false;
                try
                {
                    // Đợi đến hết giờ
                    await System.Threading.Tasks.Task.Delay(seconds * 1000, cts.Token);

                    lock (connection.lockObject)
                    {
                        // If the connection was disconnected during the wait, nothing is sent and
                        // success stays false.
                        if (connection.IsConnected && !cts.Token.IsCancellationRequested)
                        {
                            // Gửi RetainMessage để xóa dòng khỏi hiển thị
                            if (clearOnTimeout)
                            {
                                // Example: row 3 sends "G3RetainMessageOU"; with clearOnTimeout
                                // false nothing is sent, and the timer reports success if the
                                // connection is still open.
                                string command = string.Format("G{0}RetainMessageOU", rowNumber);

                                success = SendAndConfirm(connection, command);

                            }
                            else
                            {
                                success = true;
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    success = false;
                }
                catch (Exception)
                {
                    success = false;
                }
                finally
                {
                    // Gọi callback nếu có
                    try
                    {
                        // The callback runs exactly once per timer, after the lock is released,
                        // with the device id, the row and the outcome; exceptions it throws are
                        // swallowed so they cannot end the task unobserved.
                        onComplete?.Invoke(connection.DeviceId, rowNumber, success);
                    }
                    catch { }

                    // Cleanup
                    cts?.Dispose();
                }
            }, cts.Token);
        }

        /// <summary>
        /// Numeric alignment codes; BuildMultiLineCommand works from alignment strings, not these
        /// values.
        /// </summary>
        public enum AlignmentType
        {
            Left = 0,
            Right = 1,
            Center = 2
        }

        /// <summary>
        /// Numeric color codes; the command builders in this class take color strings instead.
        /// </summary>
        public enum LedColor
        {
            RED = 1,
            GREEN = 2,
            BLUE = 3,
            WHITE = 4,
            YELLOW = 5,
            CYAN = 6,
            MAGENTA = 7
        }
    }
}
