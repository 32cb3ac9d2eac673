using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EldaVio.Tests
{
    /// <summary>
    /// A local server started for a test (Debian's python3 modules): its output is kept, and it is
    /// stopped when disposed.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly Process m_Process;
        private readonly StringBuilder m_Output = new StringBuilder();

        public LocalServer(string arguments, int port)
        {
            // The -u switch makes Python leave its output unbuffered, so each line reaches the
            // handlers as soon as it is printed and WaitFor can see it.
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-u " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            m_Process = Process.Start(info);
            // The handlers run on background threads, so every append and every read goes through
            // a lock on the builder; at end of stream e.Data is null and only a newline is added.
            m_Process.OutputDataReceived += (s, e) => { lock (m_Output) m_Output.AppendLine(e.Data); };
            m_Process.ErrorDataReceived += (s, e) => { lock (m_Output) m_Output.AppendLine(e.Data); };
            m_Process.BeginOutputReadLine();
            m_Process.BeginErrorReadLine();
            // Up to 100 attempts 100 ms apart, about ten seconds, before the process is taken as
            // not started.
            for (int i = 0; i < 100; i++)
            {
                // A successful connection is closed at once and the constructor returns.
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("server not started: " + Output);
        }

        public string Output
        {
            get { lock (m_Output) return m_Output.ToString(); }
        }

        /// <summary>Waits until the output holds the text, for at most fifteen seconds.</summary>
        public string WaitFor(string text)
        {
            // Returns the output whether or not the text appeared, so the caller must check it.
            for (int i = 0; i < 150 && !Output.Contains(text); i++) Thread.Sleep(100);
            return Output;
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited, which is
            // ignored here.
            try { m_Process.Kill(); } catch (InvalidOperationException) { }
            m_Process.WaitForExit(5000);
        }
    }
}
