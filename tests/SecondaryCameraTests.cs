/*
 * Drives the secondary camera screen, built by reflection from its feature type, and the WebServer
 * that streams JPEG frames as multipart HTTP. A static constructor builds one camera, aligner and
 * device manager that all tests share; the "Simulated scanner" collection keeps them from running
 * alongside the other classes that use the scanner. Screen writes a new stone name to the stage
 * file, selects camera 1 and enables the camera. The photo test clicks capture, answers the
 * cropping dialog from a timer and saves the photo to an existing record. The stream tests speak
 * raw HTTP over TcpClient, reading the response head and then each frame by its Content-Length.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using ALRELIA.GP.Main.Features.SecondaryCamera;
using ALRELIA.GP.Web.SolreNo.Interfaces;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The secondary (top photo) camera screen, as the main window builds it, on the simulated
    /// scanner and the SQL Server stand-in, and the web server that streams its live view.
    /// </summary>
    [Collection("Simulated scanner")]
    public class SecondaryCameraTests
    {
        /// <summary>
        /// Static and shared by every test here; built once in the static constructor below.
        /// </summary>
        private static readonly CameraManager camera;
        private static readonly IsiDeviceManager device;

        static SecondaryCameraTests()
        {
            // The COM port is detected first; then the aligner and capture manager are built on
            // the one camera and handed to the device manager, which gets null for its last two
            // arguments.
            PortManager.DetectComPort();
            camera = new CameraManager(new ICImagingControl());
            AutoAlignManager aligner = new AutoAlignManager(camera);
            device = new IsiDeviceManager(camera, new CaptureManager(aligner, camera), aligner, null, null);
        }

        /// <summary>The screen with a stone on the stage, shown in a window, its camera enabled.</summary>
        private static Form Screen(WebServer server, out Control panel)
        {
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            Directory.CreateDirectory(Path.GetDirectoryName(stage));
            // A new random name starting with TOP each time, so each opening of the screen sees a
            // different stone on the stage.
            File.WriteAllText(stage, "TOP" + Guid.NewGuid().ToString("N").Substring(0, 8));
            camera.SetCameraNo(1);
            // The feature type is found by name in the assembly of SecondaryCamera_Right and
            // created with camera, device and server in that order; the photo test passes a null
            // server.
            Type type = typeof(SecondaryCamera_Right).Assembly.GetType("ALRELIA.GP.Main.Features.SecondaryCamera.SecondaryCamera");
            IFeature feature = (IFeature)Activator.CreateInstance(type, camera, device, server);
            panel = feature.GetRightControl();
            Form form = new Form { ClientSize = new Size(1220, 660) };
            form.Controls.Add(feature.GetLeftControl());
            panel.Dock = DockStyle.Right;
            form.Controls.Add(panel);
            form.Show();
            // Enabling the camera is the last step, after the form is shown; each test clicks
            // BackToPri_button before the form is disposed.
            Button(panel, "EnableSecondaryCamera_btn").PerformClick();
            return form;
        }

        private static Button Button(Control panel, string name)
        {
            // Find searches nested controls too, and Single throws unless exactly one control has
            // the name.
            return (Button)panel.Controls.Find(name, true).Single();
        }

        /// <summary>A browser's GET; the stream after the answer's head, which is returned.</summary>
        private static NetworkStream Get(TcpClient client, out string head)
        {
            // Twenty seconds per read, so a server that never answers fails the test instead of
            // hanging it.
            client.ReceiveTimeout = 20000;
            NetworkStream stream = client.GetStream();
            // A minimal HTTP/1.1 request: request line, Host header and the blank line that ends
            // the head.
            byte[] get = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
            stream.Write(get, 0, get.Length);
            head = Head(stream);
            return stream;
        }

        /// <summary>The lines up to the next blank line.</summary>
        private static string Head(NetworkStream stream)
        {
            StringBuilder text = new StringBuilder();
            // Reads one byte at a time so nothing past the blank line is consumed; the frame bytes
            // that follow stay in the stream for Frame.
            while (!text.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                // -1 means the server closed the connection, and null is returned instead of a
                // partial head.
                if (b < 0)
                    return null;
                text.Append((char)b);
            }
            return text.ToString();
        }

        /// <summary>The next JPEG frame of a multipart stream.</summary>
        private static Bitmap Frame(NetworkStream stream)
        {
            string part = Head(stream);
            Assert.StartsWith("--frame\r\nContent-Type: image/jpeg\r\n", part);
            // The length comes from the part's Content-Length header, e.g. "Content-Length: 5120"
            // allocates 5120 bytes; with no such header the group is empty and int.Parse throws.
            byte[] jpeg = new byte[int.Parse(Regex.Match(part, @"Content-Length: (\d+)").Groups[1].Value)];
            // Read may return fewer bytes than asked, so it loops until the buffer is full.
            for (int read = 0; read < jpeg.Length; )
                read += stream.Read(jpeg, read, jpeg.Length - read);
            // The JPEG must be followed by CRLF before the next boundary.
            Assert.Equal("\r\n", Encoding.ASCII.GetString(new[] { (byte)stream.ReadByte(), (byte)stream.ReadByte() }));
            return new Bitmap(new MemoryStream(jpeg));
        }

        [Fact]
        public void TopPhotoOfTheStoneIsCroppedAndSavedWithItsRecord()
        {
            GPRecord stone = RegistrationTests.SavedStone();
            // The path is stored with backslashes; they are swapped for the local separator so the
            // delete here and the check at the end hit the same file.
            string photoFile = SecPhotoCropping.PhotoFile.Replace('\\', Path.DirectorySeparatorChar);
            File.Delete(photoFile);
            Control panel;
            using (Form form = Screen(null, out panel))
            {
                bool cropped = false;
                // The timer ticks every 100 ms while the capture click runs; Assert.True(cropped)
                // after it only holds if the cropping dialog was found and saved before that click
                // returned.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        SecPhotoCropping dialog = Application.OpenForms.OfType<SecPhotoCropping>().FirstOrDefault();
                        if (dialog == null)
                            return;
                        // Stopped before clicking so a later tick cannot click save a second time.
                        timer.Stop();
                        cropped = true;
                        ((Button)dialog.Controls["saveButton"]).PerformClick();
                    };
                    timer.Start();
                    Button(panel, "CaptureAndSaveBtn").PerformClick();
                }
                Assert.True(cropped);

                SecondaryCamera_Left left = form.Controls.OfType<SecondaryCamera_Left>().Single();
                // The photo is tied to the stone through its StoneNumber typed here and read back
                // below through the same stone's DiamondCode.
                left.Controls["txtStone"].Text = stone.StoneNumber;
                Button(left, "btnSavePhoto").PerformClick();
                Assert.StartsWith("Top photo saved with " + stone.StoneNumber, left.Controls["lblStatus"].Text);
                using (Bitmap photo = (Bitmap)DataManager.GetSecPhoto(stone.DiamondCode))
                {
                    // Edge detection found the stone: the photo is the box around it, the stone in
                    // the middle and the plain stage in the corners.
                    Assert.InRange(photo.Width, 500, 1100);
                    Assert.InRange(photo.Height, 500, 1100);
                    // The centre must be over three times as bright as the pixel at (2, 2), e.g.
                    // 0.6 against a corner of 0.15.
                    Assert.True(photo.GetPixel(photo.Width / 2, photo.Height / 2).GetBrightness() > 3 * photo.GetPixel(2, 2).GetBrightness());
                }
                // The captured file is gone once the photo is saved with the record.
                Assert.False(File.Exists(photoFile));
                Button(panel, "BackToPri_button").PerformClick();
            }
        }

        [Fact]
        public void OpenScreenStreamsTheStoneSeenFromAboveToABrowser()
        {
            Control panel;
            // Disposed in reverse order: the browser connection first, then the form, then the
            // server.
            using (WebServer server = new WebServer(8080))
            using (Form form = Screen(server, out panel))
            using (TcpClient browser = new TcpClient("127.0.0.1", 8080))
            {
                string head;
                NetworkStream stream = Get(browser, out head);
                Assert.StartsWith("HTTP/1.1 200 OK\r\n", head);
                // Each part is preceded by the boundary "frame", which Frame checks for.
                Assert.Contains("Content-Type: multipart/x-mixed-replace; boundary=frame\r\n", head);
                using (Bitmap frame = Frame(stream))
                {
                    // The crop of the top camera at half size: the bright stone in the middle of
                    // the dark stage.
                    Assert.Equal(new Size(1024, 725), frame.Size);
                    Assert.True(frame.GetPixel(462, 270).GetBrightness() > 3 * frame.GetPixel(20, 20).GetBrightness());
                }
                Button(panel, "BackToPri_button").PerformClick();
            }
        }

        [Fact]
        public void WebServerSharesFramesDropsClientsAndFreesItsPortAtOnce()
        {
            const int port = 18080;
            // Not in a using block; it is disposed by hand inside the block below so the port can
            // be bound again afterwards.
            WebServer first = new WebServer(port);
            // A port already taken leaves the second server without clients, but it does not throw.
            using (WebServer taken = new WebServer(port))
            using (TcpClient a = new TcpClient("127.0.0.1", port))
            using (TcpClient b = new TcpClient("127.0.0.1", port))
            {
                string head;
                NetworkStream sa = Get(a, out head);
                NetworkStream sb = Get(b, out head);
                // One SendImg reaches both clients, so each reads the same red frame.
                first.SendImg(Jpeg(Color.Red));
                Assert.True(Frame(sa).GetPixel(4, 4).R > 200);
                Assert.True(Frame(sb).GetPixel(4, 4).R > 200);
                first.DisconnectAll();
                // -1 shows that DisconnectAll closed a's connection.
                Assert.Equal(-1, sa.ReadByte());
                first.Dispose();
            }
            // Binds right after first was disposed; the blue frame reaching c shows the port was
            // free at once.
            using (WebServer again = new WebServer(port))
            using (TcpClient c = new TcpClient("127.0.0.1", port))
            {
                string head;
                NetworkStream sc = Get(c, out head);
                again.SendImg(Jpeg(Color.Blue));
                Assert.True(Frame(sc).GetPixel(4, 4).B > 200);
            }
        }

        /// <summary>
        /// An 8×8 JPEG of one colour; pixel (4, 4) is read back and its channel checked above 200,
        /// which leaves room for compression.
        /// </summary>
        private static byte[] Jpeg(Color color)
        {
            using (Bitmap image = new Bitmap(8, 8))
            using (MemoryStream jpeg = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(color);
                image.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
                return jpeg.ToArray();
            }
        }
    }
}
