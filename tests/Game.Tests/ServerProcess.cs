/*
 * Starts the built Server.dll from stubs/Server as a child dotnet process on two loopback ports
 * taken from FreePort. The constructor blocks until the child prints a line containing " ready ".
 * After that its stdout is drained to Stream.Null in the background. Dispose closes stdin, waits
 * up to 5 seconds for the exit and otherwise kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Game.Tests
{
    /// <summary>
    /// Runs the server stand-in (stubs/Server, built before the tests) as its own process on two free
    /// 127.0.0.1 ports. Dispose closes its stdin, which stops it.
    /// </summary>
    public sealed class ServerProcess : IDisposable
    {
        public int HttpPort { get; }
        public int TcpPort { get; }
        /// <summary>
        /// Ends in a slash so relative paths can be appended directly.
        /// </summary>
        public string BaseUrl => "http://127.0.0.1:" + HttpPort + "/";
        readonly Process _process;

        /// <param name="dataDir">server data folder; default: the repo's Assets/Server.</param>
        public ServerProcess(string dataDir = null)
        {
            string root = RepoRoot();
            HttpPort = FreePort();
            TcpPort = FreePort();
            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = root,
            };
            info.ArgumentList.Add(ServerDll(root));
            info.ArgumentList.Add("--http-port"); info.ArgumentList.Add(HttpPort.ToString());
            info.ArgumentList.Add("--tcp-port"); info.ArgumentList.Add(TcpPort.ToString());
            info.ArgumentList.Add("--data"); info.ArgumentList.Add(dataDir ?? Path.Combine(root, "Assets", "Server"));
            _process = Process.Start(info);
            string line;
            // Reads output until the ready line; a null line means stdout closed first, so the
            // child did not get ready.
            while ((line = _process.StandardOutput.ReadLine()) != null && !line.Contains(" ready "))
            {
            }
            if (line == null)
                throw new InvalidOperationException("server stand-in did not start");
            // The copy is left running unawaited so the child's output pipe keeps being emptied
            // and cannot fill up.
            _process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
        }

        public void Dispose()
        {
            try
            {
                _process.StandardInput.Close();
                // Closing stdin is the stop signal, and Kill is used only if the child is still
                // running after 5000 ms.
                if (!_process.WaitForExit(5000)) _process.Kill();
            }
            finally { _process.Dispose(); }
        }

        /// <summary>
        /// Binds to port 0 to get an OS-chosen port, then releases it and returns the number.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string RepoRoot()
        {
            // Walks up from the test binary's folder to the first folder that contains
            // Game.csproj.
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return d.FullName;
            throw new DirectoryNotFoundException("Game.csproj not found above " + AppContext.BaseDirectory);
        }

        // The same configuration as the tests (Debug/Release), else whichever was built.
        static string ServerDll(string root)
        {
            string config = new DirectoryInfo(AppContext.BaseDirectory).Parent?.Parent?.Name ?? "Debug";
            string dll = Path.Combine(root, "stubs", "Server", "bin", config, "net10.0", "Server.dll");
            if (File.Exists(dll)) return dll;
            // Otherwise the first Server.dll found anywhere under stubs/Server/bin is used, in
            // whatever order GetFiles lists them, and the method throws if there is none.
            foreach (string other in Directory.GetFiles(Path.Combine(root, "stubs", "Server", "bin"), "Server.dll", SearchOption.AllDirectories))
                return other;
            throw new FileNotFoundException("build stubs/Server first", dll);
        }
    }
}
