// Stand-in for the Thorlabs scientific camera SDK (Thorlabs.TSI.TLCamera): written from how
// ValteVio uses it (ValteVio/src/Device_sCCD/sCCD.cs). A device, so a plain stand-in: the SDK
// finds one simulated camera, and the camera makes frames of a fixed light source (a few emission
// lines on a weak continuum) whose counts follow exposure time, gain and black level.
using System;
using System.Collections.Generic;
using System.Threading;
using Thorlabs.TSI.ImageData;
using Thorlabs.TSI.TLCameraInterfaces;

namespace Thorlabs.TSI.TLCamera
{
    public class TLCameraSDK : ITLCameraSDK
    {
        private const string SerialNumber = "00001";
        private bool disposed;

        private TLCameraSDK()
        {
        }

        public static ITLCameraSDK OpenTLCameraSDK()
        {
            return new TLCameraSDK();
        }

        public IList<string> DiscoverAvailableCameras()
        {
            CheckDisposed();
            return new List<string> { SerialNumber };
        }

        public ITLCamera OpenCamera(string serialNumber, bool flag)
        {
            CheckDisposed();
            if (serialNumber != SerialNumber)
                throw new ArgumentException("No camera with serial number " + serialNumber);
            return new SimulatedCamera();
        }

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(TLCameraSDK));
        }
    }

    /// <summary>
    /// After Arm and a software trigger the camera makes one frame per exposure time until it is
    /// disarmed. Frames wait in a queue of MaximumNumberOfFramesToQueue (the oldest is dropped).
    /// </summary>
    internal class SimulatedCamera : ITLCamera
    {
        private const int SensorHeight = 2048;
        private const int MaxCount = 16383;            // 14-bit converter
        private const double DarkCountsPerMs = 0.5;
        private const int ReadNoise = 2;

        // Emission lines: centre pixel, width (sigma, pixels), counts per ms at gain 0. The program's
        // config/00001.config calibrates them as Hg 407.78, Hg 576.96, Ar 696.54 and Ar 826.45 nm.
        private static readonly double[,] Lines =
        {
            { 410, 4, 15 },
            { 870, 5, 20 },
            { 1240, 3, 7 },
            { 1710, 6, 12 },
        };

        private readonly object sync = new object();
        private readonly Queue<Frame> frames = new Queue<Frame>();
        private readonly Random noise = new Random();
        private Thread acquisition;
        private bool triggered;
        private bool disposed;

        public event ImageFrameAvailableEventHandler OnImageFrameAvailable;

        public uint SensorWidth_pixels => 2048;
        public uint ExposureTime_us { get; set; } = 10000;
        public uint Gain { get; set; }
        public uint BlackLevel { get; set; }
        public Range<uint> GainRange => new Range<uint>(0, 480);      // 0.1 dB steps
        public Range<uint> BlackLevelRange => new Range<uint>(0, 255);
        public ROIAndBin ROIAndBin { get; set; } = new ROIAndBin { BinX = 1, BinY = 1 };
        public int MaximumNumberOfFramesToQueue { get; set; } = 10;
        public bool IsCoolingSupported => true;
        public bool IsCoolingEnabled { get; set; }
        public OperationMode OperationMode { get; set; } = OperationMode.SoftwareTriggered;
        public bool IsArmed { get; private set; }


        public void Arm()
        {
            CheckDisposed();
            IsArmed = true;
        }

        public void IssueSoftwareTrigger()
        {
            CheckDisposed();
            if (!IsArmed)
                throw new InvalidOperationException("The camera is not armed.");
            lock (sync)
            {
                if (triggered)
                    return;
                triggered = true;
            }
            acquisition = new Thread(Acquire) { IsBackground = true, Name = "sCCD stand-in" };
            acquisition.Start();
        }

        public void Disarm()
        {
            lock (sync)
            {
                IsArmed = false;
                triggered = false;
                frames.Clear();
            }
            Thread running = acquisition;
            if (running != null && running != Thread.CurrentThread)
                running.Join();
            acquisition = null;
        }

        public Frame GetPendingFrameOrNull()
        {
            lock (sync)
                return frames.Count > 0 ? frames.Dequeue() : null;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            Disarm();
            disposed = true;
        }

        private void Acquire()
        {
            while (true)
            {
                // The exposure is waited out in short steps so that Disarm is not held up.
                DateTime end = DateTime.UtcNow.AddTicks(Math.Max(ExposureTime_us, 1000u) * 10L);
                while (DateTime.UtcNow < end)
                {
                    lock (sync)
                        if (!triggered)
                            return;
                    Thread.Sleep((int)Math.Max(1, Math.Min(20, (end - DateTime.UtcNow).TotalMilliseconds)));
                }

                Frame frame = new Frame(Expose());
                lock (sync)
                {
                    if (!triggered)
                        return;
                    frames.Enqueue(frame);
                    while (frames.Count > Math.Max(1, MaximumNumberOfFramesToQueue))
                        frames.Dequeue();
                }
                OnImageFrameAvailable?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// One frame for the current settings. A binned pixel holds the mean of the sensor pixels
        /// it covers; the light is spread evenly over the rows.
        /// </summary>
        private ImageDataUShort1D Expose()
        {
            ROIAndBin bin = ROIAndBin;
            int binX = (int)Math.Max(1, bin.BinX);
            int binY = (int)Math.Max(1, bin.BinY);
            int width = (int)SensorWidth_pixels / binX;
            int height = SensorHeight / binY;
            double exposureMs = ExposureTime_us / 1000.0;
            double gain = Math.Pow(10, Gain / 200.0);

            double[] column = new double[width];
            for (int x = 0; x < width; x++)
            {
                double signal = 0;
                for (int sx = x * binX; sx < (x + 1) * binX; sx++)
                    signal += SourceCountsPerMs(sx);
                column[x] = BlackLevel + DarkCountsPerMs * exposureMs + gain * signal / binX * exposureMs;
            }

            ushort[] pixels = new ushort[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double value = column[x] + noise.Next(-ReadNoise, ReadNoise + 1);
                    pixels[y * width + x] = (ushort)Math.Max(0, Math.Min(MaxCount, Math.Round(value)));
                }
            }
            return new ImageDataUShort1D(pixels, width, height, MaxCount);
        }

        private static double SourceCountsPerMs(int x)
        {
            double centre = x - 1024;
            double counts = 1 * Math.Exp(-centre * centre / (2 * 600.0 * 600.0));
            for (int i = 0; i < Lines.GetLength(0); i++)
            {
                double d = (x - Lines[i, 0]) / Lines[i, 1];
                counts += Lines[i, 2] * Math.Exp(-d * d / 2);
            }
            return counts;
        }

        private void CheckDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(SimulatedCamera));
        }
    }
}
