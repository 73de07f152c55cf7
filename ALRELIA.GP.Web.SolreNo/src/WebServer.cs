using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ALRELIA.GP.Web.SolreNo.Interfaces
{
    /// <summary>
    /// Live view of the secondary camera for browsers: a small HTTP server on 127.0.0.1 that answers
    /// any GET with a multipart stream (multipart/x-mixed-replace) of the JPEG frames SendImg is given.
    /// Each client has its own thread and always gets the newest frame, so a slow one skips frames
    /// and one that stops reading is dropped.
    /// </summary>
    public class WebServer : IDisposable
    {
        private const string Boundary = "frame";
        private readonly object sync = new object();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private byte[] frame;
        private long frameNo;
        private bool disposed;

        /// <summary>
        /// Starts listening; a port that cannot be had is only traced, the server then serves no one.
        /// </summary>
        public WebServer(int port)
        {
            try
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                new Thread(AcceptLoop) { IsBackground = true, Name = "WebServer " + port }.Start(listener);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("WebServer: port " + port + ": " + ex.Message);
                listener = null;
            }
        }

        /// <summary>
        /// Keeps the frame as the newest and wakes every client; returns at once.
        /// </summary>
        public void SendImg(byte[] jpeg)
        {
            lock (sync)
            {
                frame = jpeg;
                frameNo++;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>
        /// Closes the connection of every client.
        /// </summary>
        public void DisconnectAll()
        {
            lock (sync)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>
        /// Stops listening and closes every client; the port is free again at once.
        /// </summary>
        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
            }
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
            DisconnectAll();
        }

        private void AcceptLoop(object state)
        {
            TcpListener server = (TcpListener)state;
            try
            {
                while (true)
                {
                    TcpClient client = server.AcceptTcpClient();
                    lock (sync)
                    {
                        if (disposed)
                        {
                            client.Close();
                            return;
                        }
                        clients.Add(client);
                    }
                    new Thread(Serve) { IsBackground = true, Name = "WebServer client" }.Start(client);
                }
            }
            catch (Exception ex)
            {
                // Stop ends the accept with an exception.
                Trace.WriteLine("WebServer: " + ex.Message);
            }
        }

        private void Serve(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                client.SendTimeout = 5000;
                client.ReceiveTimeout = 5000;
                NetworkStream stream = client.GetStream();
                ReadRequest(stream);
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=" + Boundary
                    + "\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n");
                long sent = 0;
                while (true)
                {
                    byte[] jpeg;
                    lock (sync)
                    {
                        while (frameNo == sent && clients.Contains(client))
                        {
                            Monitor.Wait(sync);
                        }
                        if (!clients.Contains(client))
                        {
                            return;
                        }
                        jpeg = frame;
                        sent = frameNo;
                    }
                    Write(stream, "--" + Boundary + "\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                    stream.Write(jpeg, 0, jpeg.Length);
                    Write(stream, "\r\n");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("WebServer: client dropped: " + ex.Message);
            }
            finally
            {
                lock (sync)
                {
                    clients.Remove(client);
                }
                client.Close();
            }
        }

        /// <summary>
        /// Reads the request up to its blank line; which path was asked for does not matter.
        /// </summary>
        private static void ReadRequest(NetworkStream stream)
        {
            int matched = 0;
            for (int read = 0; matched < 4 && read < 16384; read++)
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                matched = b == "\r\n\r\n"[matched] ? matched + 1 : (b == '\r' ? 1 : 0);
            }
        }

        private static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
