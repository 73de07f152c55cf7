/*
 * Holds one gem component's attributes and turns its fingerprint image into encoded bytes for the
 * file writer. Each property setter stores its value and also records it, with a display label, in
 * a private Fields table. Setting FendevoImage runs the image steps: CreateDDBBitmap copies the
 * pixels into a one-bit GDI bitmap, the native ISiRLE call encodes that handle, the handle is
 * deleted, and the result is copied into the public rleData array. GpFile.WriteComponent reads the
 * properties and WriteRle reads rleData, so the image must be set before the file is written.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Drawing;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.gpFile
{
    public class Component
    {
        /// <summary>
        /// Native entry point: it takes a GDI bitmap handle and returns, through the ref arguments,
        /// a pointer to the encoded data and its size in bytes.
        /// </summary>
        [DllImport("ALRELIA.GP.gpBitmapNew.dll")]
        [SuppressUnmanagedCodeSecurity()]
        private static extern
        Int32 ISiRLE(IntPtr hBitmap,
                     ref IntPtr rleData,
                     ref Int32 rleSize
               );

        /// <summary>
        /// Releases a GDI object; here it frees the handle made by CreateDDBBitmap once encoding is
        /// done.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// GDI bitmap constructor; here it is always called with one plane and one bit per pixel.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateBitmap(int nWidth,
                                                 int nHeight,
                                                 UInt32 cPlanes,
                                                 UInt32 cBitsPerPel,
                                                 IntPtr lpvBits);

        /// <summary>
        /// Per-instance table of values set through the properties, keyed by field name, so setting
        /// a property again replaces its entry.
        /// </summary>
        Fields Fields = new Fields();

        private int _componentId;
        /// <summary>
        /// Written as a 4-byte field 70, and WriteField skips a value of 0.
        /// </summary>
        public int ComponentId 
        { 
            get { return _componentId; }
            set 
            {
                _componentId = value;
                Fields.Add("ComponentId", "Component #",  _componentId);
            }
        }

        private string _cut;
        public string Cut 
        { 
            get { return _cut; }
            set
            {
                _cut = value;
                Fields.Add("Cut", "Cut", _cut);
            }
        }

        private string _color;
        public string Color 
        { 
            get { return _color; }
            set
            {
                _color = value;
                Fields.Add("Color", "Color",_color);
            }
        }

        private string _clarity;
        public string Clarity 
        { 
            get { return _clarity; }
            set
            {
                _clarity = value;
                Fields.Add("Clarity", "Clarity",_clarity);
            }
        }

        /// <summary>
        /// The dimensions, height and weight are doubles, so GpFile writes them as 8-byte fields
        /// and leaves out any value of 0.
        /// </summary>
        private double _dimension1;
        public double Dimension1 
        {
            get { return _dimension1; }
            set
            {
                _dimension1 = value;
                Fields.Add("Dimension1", "Dimension 1",_dimension1);
            }
        }

        private double _dimension2;
        public double Dimension2 
        {
            get { return _dimension2; }
            set
            {
                _dimension2 = value;
                Fields.Add("Dimension2", "Dimension 2",_dimension2);
            }
        }

        private double _height;
        public double Height 
        {
            get { return _height; }
            set
            {
                _height = value;
                Fields.Add("Height", "Height",_height);
            }
        }

        private string _gemType;
        public string GemType 
        {
            get { return _gemType; }
            set
            {
                _gemType = value;
                Fields.Add("GemType", "Gem type",_gemType);
            }
        }

        private double _weight;
        public double Weight 
        {
            get { return _weight; }
            set
            {
                _weight = value;
                Fields.Add("Weight", "Weight", _weight);
            }
        }
        
        private string _salesPersonName;
        public string SalesPersonName 
        {
            get { return _salesPersonName; }
            set
            {
                _salesPersonName = value;
                Fields.Add("SalesPersonName", "Salesperson", _salesPersonName);
            }
        }

        /// <summary>
        /// Kept as text and written as field 80 exactly as given, as ASCII.
        /// </summary>
        private string _fendevoedOn;
        public string FendevoedOn 
        {
            get { return _fendevoedOn; }
            set
            {
                _fendevoedOn = value;
                Fields.Add("FendevoedOn", "Fendevoed on", _fendevoedOn);
            }
        }

        private string _registeredOn;
        public string RegisteredOn 
        {
            get { return _registeredOn; }
            set
            {
                _registeredOn = value;
                Fields.Add("RegisteredOn", "Registered on", _registeredOn);
            }
        }

        private string _registrationId;
        public string RegistrationId 
        {
            get { return _registrationId; }
            set
            {
                _registrationId = value;
                Fields.Add("RegistrationId", "Registration id", _registrationId);
            }
        }

        /// <summary>
        /// Thin wrapper that forwards to the native entry point and returns its result unchanged.
        /// </summary>
        private static int _ISiRLE(IntPtr hBitmap,
                                ref IntPtr rleData,
                                ref int rleSize
                                )
        {
            return ISiRLE( hBitmap,ref rleData,ref rleSize );
        }

        private Bitmap _fendevoImage;
        public Bitmap FendevoImage 
        {
            get { return _fendevoImage; }
            set
            {
                _fendevoImage = value;

                // Receives the native pointer to the encoded bytes; it starts at zero and ISiRLE
                // sets it.
                IntPtr p = IntPtr.Zero;                

                // A null image throws here, because CreateDDBBitmap reads its Width before rleData
                // is touched.
                IntPtr bmp=CreateDDBBitmap(_fendevoImage);
                int rleSize = 0;
                _ISiRLE(bmp, ref p, ref rleSize);
                // The GDI handle is only needed for the encode call, so it is released before the
                // bytes are copied.
                DeleteObject(bmp);
               
                // Copies rleSize bytes from the native buffer into a managed array; if rleSize
                // stays 0 the array is empty and WriteRle emits a zero-length field.
                rleData = new byte[rleSize];
                System.Runtime.InteropServices.Marshal.Copy(p, rleData, 0, rleSize);
            }
        }

        /// <summary>
        /// Encoded fingerprint. It stays null until FendevoImage is set, and WriteRle reads its
        /// Length.
        /// </summary>
        public byte[] rleData;
        /// <summary>
        /// Copies the bitmap's locked pixel rows into a managed array, then builds a GDI bitmap of
        /// the same width and height from them. CreateBitmap reads that buffer as one plane at one
        /// bit per pixel, so the image is treated as monochrome whatever its PixelFormat. The
        /// caller owns the returned handle and must pass it to DeleteObject.
        /// </summary>
        static IntPtr CreateDDBBitmap(Bitmap bmp)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            System.Drawing.Imaging.BitmapData monoBmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr monoBmpPtr = monoBmpData.Scan0;
            // Stride is the row width in bytes including padding, so this is the whole buffer; for
            // example 10 rows with a stride of 4 give 40 bytes.
            int monoBmpBytes = monoBmpData.Stride * bmp.Height;

            byte[] monoBmpPixels = new byte[monoBmpBytes];
            System.Runtime.InteropServices.Marshal.Copy(monoBmpPtr, monoBmpPixels, 0, monoBmpBytes);
            // The bitmap can be unlocked before the GDI call because the pixels now live in the
            // managed copy.
            bmp.UnlockBits(monoBmpData);

            // Pinning keeps the garbage collector from moving the array while its address is
            // passed to native code; the finally block releases the pin even if CreateBitmap
            // throws.
            GCHandle pin = GCHandle.Alloc(monoBmpPixels, GCHandleType.Pinned);
            IntPtr hDDBBmp;
            try
            {
                hDDBBmp = CreateBitmap(bmp.Width, bmp.Height, 1, 1, System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(monoBmpPixels, 0));
            }
            finally
            {
                pin.Free();
            }

            return hDDBBmp;
        }
    }
}
