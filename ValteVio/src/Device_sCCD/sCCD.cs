/*
 * Runs a Thorlabs scientific camera through the TSI SDK as a line detector. The constructor opens
 * the SDK and the first camera found. CreatesCCD sets exposure, binning, gain and black level from
 * the channel's stored properties, hooks the frame callback and arms the camera for software
 * triggers. getData triggers a frame and waits on manualEvent, which the callback sets. It then
 * sums the selected rows of each column into the caller's array, capped at 65535. sCCDClose
 * disarms and disposes both the camera and the SDK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Thorlabs.TSI;
using Thorlabs.TSI.TLCamera;
using Thorlabs.TSI.TLCameraInterfaces;

namespace ValteVio.Device_sCCD
{
    public class sCCD
    {
        /// <summary>
        /// Passes the most recent frame from the camera callback to getData.
        /// </summary>
        private class LockableSharedData   //类结构中数据结构
        {
            public bool IsUpdateUIRequested;
            public Thorlabs.TSI.ImageData.ImageDataUShort1D LatestImageData;

        }
   
        Bitmap _latestDisplayBitmap;    //位图BMP
        ITLCameraSDK _tlCameraSDK;   //定义接口类型的变量
        ITLCamera _tlCamera = null;   //定义接口类型的变量

        double[] xArray;
       
        public string serialNumber;
        /// <summary>
        /// Set by OnImageFrameAvailable when a frame arrives, and reset and awaited by getData.
        /// </summary>
        ManualResetEvent manualEvent=new ManualResetEvent(false);
        readonly LockableSharedData _lockableSharedData = new LockableSharedData();
        ushort[] _demosaickedData=null;
        ushort[] _processedImage = null;
        int Count=0;
        bool startNstop = false;
        /// <summary>
        /// Properties index used by getData for its timeout. It stays 10 until CreatesCCD stores
        /// its channel here.
        /// </summary>
        int getChID = 10;

        public int pixelnum=0;
        public int DevCount = 0;
        /// <summary>
        /// The selected rows are 1-based and inclusive, so 16 to 24 sums 9 rows for each column.
        /// </summary>
        public int SelectRow_Start = 16;
        public int SelectRow_End = 24;

        /// <summary>
        /// When no camera is found, DevCount stays 0 and _tlCamera stays null. CreatesCCD uses the
        /// camera opened here rather than opening one itself.
        /// </summary>
        public sCCD()
        {

            _tlCameraSDK = TLCameraSDK.OpenTLCameraSDK();  //创建一个 SDK 的实例

            IList<string> detectedCameras = _tlCameraSDK.DiscoverAvailableCameras();  //自动发现探测器
            DevCount = detectedCameras.Count;       //获取探测器数量

            if (DevCount > 0)
            {
                serialNumber = detectedCameras[0].ToString();
                _tlCamera = _tlCameraSDK.OpenCamera(detectedCameras.First(), false);  //打开相机
                // One output value is produced per sensor column, so getData and xArray both size
                // to this width.
                pixelnum =(int) _tlCamera.SensorWidth_pixels;   //获取像素个数
            }
        }

        public void CreatesCCD(int sChannel)
        {
            IList<string> detectedCameras = _tlCameraSDK.DiscoverAvailableCameras();  //自动发现探测器
            if (detectedCameras.Count > 0)
            {
                getChID = sChannel;
                // Keeps at most one pending frame, so getData picks up the newest frame rather
                // than a backlog.
                _tlCamera.MaximumNumberOfFramesToQueue = 1;          //设置排队的最大帧数
                // IntegrationTime is in milliseconds and is scaled to microseconds, so 12.5
                // becomes 12500.
                _tlCamera.ExposureTime_us =(uint) (MDIMainFrm.m_properties[sChannel].IntegrationTime * 1000);  //设置曝光时间
                ROIAndBin RoIandBin = _tlCamera.ROIAndBin;
                RoIandBin.BinX = 1;                                  //设置X轴的Bin值
                RoIandBin.BinY = 24;                                 //设置Y轴的Bin值
                // This 100 stays in place only when BlackLevelRange.Maximum is 0. Otherwise the
                // stored blackLevel replaces it below.
                _tlCamera.BlackLevel = 100;                          //设置黑电流为100
                _tlCamera.ROIAndBin = RoIandBin;                     //为每幅图片选定一个兴趣区域感兴趣范围
                if (_tlCamera.IsCoolingSupported == true) _tlCamera.IsCoolingEnabled = true;    //如果设备支持致冷，打开致冷
                // Gain is set only when the camera reports a non-zero maximum. The cast truncates,
                // so 3.7 becomes 3.
                if (_tlCamera.GainRange.Maximum != 0)
                {
                    _tlCamera.Gain =(uint) MDIMainFrm.m_properties[sChannel].Gain;  //设置增益系数
                }
                if (_tlCamera.BlackLevelRange.Maximum != 0)
                {
                    _tlCamera.BlackLevel =(uint) MDIMainFrm.m_properties[sChannel].blackLevel;   //设置黑电流值
                }

                _lockableSharedData.IsUpdateUIRequested = false; 
                // The handler is attached before Arm and the first trigger, so that first frame
                // reaches it.
                _tlCamera.OnImageFrameAvailable += OnImageFrameAvailable;
                _tlCamera.OperationMode = OperationMode.SoftwareTriggered; //在软件出发的条件下
                _tlCamera.Arm();                                     //允许相机捕获图像
                // One trigger is issued here; getData issues another for each later read.
                _tlCamera.IssueSoftwareTrigger();

                // Holds 1-based pixel positions, so a width of 4 gives 1, 2, 3 and 4.
                xArray = new double[pixelnum];
                for (int k = 0; k < pixelnum; k++)
                {
                    xArray[k] = 1 + k;
                }
            }

        }

        public void sCCDClose()          //关闭相机并释放SDK
        {
            
            // Both references are set to null afterwards, so a second call does nothing.
            if (_tlCameraSDK != null && _tlCamera != null)
            {
                if (_tlCamera.IsArmed)
                {
                    _tlCamera.Disarm();
                }

                _tlCamera.Dispose();
                _tlCamera = null;

                _tlCameraSDK.Dispose();
                _tlCameraSDK = null;
            }
        }

        public int getData(int[] dataArray)   //获取数据
        {
            int getstatus = -1;
            // Clearing the event first stops a signal from an earlier frame, such as the one from
            // CreatesCCD's trigger, from ending this wait.
            manualEvent.Reset();
            if (_tlCamera != null && _tlCamera.IsArmed) _tlCamera.IssueSoftwareTrigger();
            // One tick is 100 ns, so 10000 ticks are 1 ms and the timeout is five times the
            // integration time. For example, 10 ms gives 50 ms, which is then raised to the 100 ms
            // minimum, and 40 ms gives 200 ms.
            TimeSpan timeout = new TimeSpan(10000 * (int)(MDIMainFrm.m_properties[getChID].IntegrationTime * 5));
            // The wait is at least 1000000 ticks, 100 ms; a timeout is reported by returning -1.
            bool frameArrived = manualEvent.WaitOne(timeout.Ticks < 1000000 ? new TimeSpan(1000000) : timeout);
            manualEvent.Reset();        //设置事件为非终止状态
            if (_tlCamera != null && frameArrived && _lockableSharedData.LatestImageData != null)
            {
                _latestDisplayBitmap = _lockableSharedData.LatestImageData.ToBitmap_Format24bppRgb();    //创建Bitmapt图像
                // This array is new on each call, so sums never carry over between reads.
                int[] TempDataArray = new int[pixelnum];
                for (int k = 0; k < pixelnum; k++)
                {
                    // Row j starts at (j - 1) * pixelnum. Row 16, column 3 is therefore read at 15
                    // * pixelnum + 3.
                    for (int j = SelectRow_Start; j <= SelectRow_End; j++)  //SelectRow_Start-SelectRow_End取值来自参数设置界面，不大于 1024 Bin1
                        TempDataArray[k] += _lockableSharedData.LatestImageData.ImageData_monoOrBGR[(j - 1) * pixelnum + k];   //像素的加和
                    // A sum above 65535 is capped. For example, 9 rows of 10000 give 90000, stored
                    // as 65535. dataArray needs at least pixelnum entries.
                    dataArray[k] = TempDataArray[k] > 65535 ? 65535 : TempDataArray[k];
                }
                // Returns 1 only when a new frame came during the wait.
                getstatus = 1;
            }
            return getstatus;
           
        }
        private void OnImageFrameAvailable(ITLCamera sender, EventArgs eventargs)
        {
            // A null frame leaves the event unset, so getData waits out its timeout and returns
            // -1.
            Frame frame = sender.GetPendingFrameOrNull();
            if (frame != null)
            {
                // The cast takes the frame data to be 16-bit single-buffer image data, which is
                // the form getData reads.
                _lockableSharedData.LatestImageData=(Thorlabs.TSI.ImageData.ImageDataUShort1D)frame.ImageData;
                manualEvent.Set();   //将事件改变为终止状态
            }

        }

        public void SetInitTime(double IntTime)
        {
            // Milliseconds are converted to microseconds here with no range check, so 2.5 becomes
            // 2500.
            _tlCamera.ExposureTime_us =(uint) (IntTime*1000);       //设置曝光时间
        }
        public bool SetGain(double GainValue)
        {
            // The range check includes both bounds. Outside it, false is returned and the gain is
            // left unchanged.
            if (GainValue >= _tlCamera.GainRange.Minimum && GainValue <= _tlCamera.GainRange.Maximum)   //判断增益系数是否在最小值和最大值之间
            {
                _tlCamera.Gain = (uint)GainValue;
                return true;
            }
            else return false;
        }
        public bool SetBlackLevel(double BlackValue)
        {
            // The bounds are inclusive, as in SetGain. Out of range, false is returned and the
            // black level stays as it was.
            if (BlackValue >= _tlCamera.BlackLevelRange.Minimum && BlackValue <= _tlCamera.BlackLevelRange.Maximum)
            {  
                _tlCamera.BlackLevel = (uint)BlackValue;
                return true;
            }
            else return false;
        }
    }
}
