// Stand-in for the Thorlabs scientific camera SDK (Thorlabs.TSI.TLCameraInterfaces): written from
// how ValteVio uses it (ValteVio/src/Device_sCCD/sCCD.cs). Only the members sCCD calls.
using System;
using System.Collections.Generic;
using Thorlabs.TSI.ImageDataInterfaces;

namespace Thorlabs.TSI.TLCameraInterfaces
{
    public interface ITLCameraSDK : IDisposable
    {
        IList<string> DiscoverAvailableCameras();

        /// <summary>
        /// ValteVio passes false for the flag; the stand-in does not use it.
        /// </summary>
        ITLCamera OpenCamera(string serialNumber, bool flag);
    }

    public delegate void ImageFrameAvailableEventHandler(ITLCamera sender, EventArgs eventArgs);

    public interface ITLCamera : IDisposable
    {
        uint SensorWidth_pixels { get; }
        uint ExposureTime_us { get; set; }
        uint Gain { get; set; }
        Range<uint> GainRange { get; }
        uint BlackLevel { get; set; }
        Range<uint> BlackLevelRange { get; }
        ROIAndBin ROIAndBin { get; set; }
        int MaximumNumberOfFramesToQueue { get; set; }
        bool IsCoolingSupported { get; }
        bool IsCoolingEnabled { get; set; }
        OperationMode OperationMode { get; set; }
        bool IsArmed { get; }

        event ImageFrameAvailableEventHandler OnImageFrameAvailable;

        void Arm();
        void IssueSoftwareTrigger();
        void Disarm();
        Frame GetPendingFrameOrNull();
    }

    public struct Range<T>
    {
        public Range(T minimum, T maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public T Minimum { get; }
        public T Maximum { get; }
    }

    /// <summary>
    /// A value type: the camera hands out a copy, which takes effect when assigned back.
    /// </summary>
    public struct ROIAndBin
    {
        public uint BinX { get; set; }
        public uint BinY { get; set; }
    }

    public enum OperationMode
    {
        SoftwareTriggered
    }

    public class Frame
    {
        internal Frame(IImageData imageData)
        {
            ImageData = imageData;
        }

        public IImageData ImageData { get; }
    }
}
