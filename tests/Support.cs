/*
 * Test helpers: a loopback HTTP server answers each request from an in-memory table of paths and
 * bytes on a background thread. Ui pumps the WinForms message loop until a condition holds, and a
 * timer watches meanwhile for modal windows. That timer ticks only while messages are pumped, so a
 * handler from AnswerModal must be set up before the code that opens the dialog, and that code
 * must pump.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxvaRo.OpenImage.Tests
{
    /// <summary>
    /// Serves pages and images on 127.0.0.1 at a free port, each answer after an optional delay.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        public TestServer(int delayMilliseconds = 0)
        {
            // Binding to port 0 lets the system pick a free port, which is read and released so
            // HttpListener can claim it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                // Closing the listener makes GetContext throw and clears IsListening, which ends
                // this loop; any exception from one request is swallowed so the server keeps
                // running.
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The delay is applied to every request before the lookup, which lets
                        // tests see loads that are still pending.
                        Thread.Sleep(delayMilliseconds);
                        byte[] body;
                        lock (files)
                        {
                            // Keys are absolute paths: Add("a.png", bytes) stores "/a.png", which
                            // matches a request for Url + "a.png". An unknown path leaves body
                            // null and gets a 404 with an empty body.
                            files.TryGetValue(context.Request.Url.AbsolutePath, out body);
                        }
                        context.Response.StatusCode = body == null ? 404 : 200;
                        context.Response.OutputStream.Write(body ?? new byte[0], 0, body == null ? 0 : body.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public void Add(string path, byte[] body)
        {
            lock (files)
            {
                // Adding the same path again replaces its body.
                files["/" + path] = body;
            }
        }

        public static byte[] Image(int width, int height, ImageFormat format)
        {
            // Encodes a blank bitmap, so Image(2, 3, ImageFormat.Png) returns the bytes of a 2 by
            // 3 PNG.
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// Drives windows the way the program's message loop does.
    /// </summary>
    internal static class Ui
    {
        public static T Get<T>(object form, string field)
        {
            // The field name must match a non-public instance field of the form's runtime type, or
            // GetField returns null and the call throws.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds. An unexpected modal window, such as an
        /// error box, is closed and fails the test, and so does the time limit.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int seconds = 30)
        {
            object unexpected = null;
            DateTime end = DateTime.Now.AddSeconds(seconds);
            using (WatchModal(form =>
            {
                // The text comes from the form's private msgbox_text field when it has one,
                // otherwise from its title. Closing the window lets its modal loop return to the
                // pump.
                unexpected = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) ?? form.Text;
                form.Close();
            }))
            {
                // The condition is tested first, so if it already holds, the method returns
                // without pumping.
                while (!condition() && unexpected == null)
                {
                    Assert.True(DateTime.Now < end, "Timed out waiting for the window.");
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // Disposing the watcher stops its timer before this assertion reports any window it
            // caught.
            Assert.Null(unexpected);
        }

        /// <summary>
        /// Hands the next modal window (a dialog or a message box) to answer, which must close it.
        /// </summary>
        public static void AnswerModal(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = null;
            // The handler disposes its own timer on the first match, so only one modal window is
            // answered.
            timer = WatchModal(form =>
            {
                timer.Dispose();
                answer(form);
            });
        }

        private static System.Windows.Forms.Timer WatchModal(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The first visible modal form is handed over on each tick and the scan stops
                // there.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible)
                    {
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
