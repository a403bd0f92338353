using System;
using System.Text;

namespace ValteVio.DeviceSetDAQPCI
{
    /// <summary>
    /// Each model class owns its own KSPLIB_DAQPCI instance, separate from the base class's, and
    /// all of its overrides call that instance.
    /// </summary>
    public class SM303InGaAs : DAQPCIDevice
    {
        /// <summary>
        /// KSPLIB_DAQPCI类的实例化
        /// </summary>
        KSPLIB_DAQPCI m_PCIDeviceDLL = new KSPLIB_DAQPCI();

        /// <summary>
        /// 通过设备名称加载设备
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public override Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // Second argument 3 sets this model apart; no TEC is set during load, and the result
            // is returned whether it is positive or not.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 3, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 对303InGaAs进行集成时间设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns>返回状态</returns>
        public override Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
        {
            // IntTime is passed through as an int, so any rounding of a fractional time happens in
            // the caller.
            return m_PCIDeviceDLL.SetIntTime(DeviceName, IntTime);
        }

        /// <summary>
        /// 设置PCI设备中TEC参数
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="TEC">TEC温度值</param>
        /// <returns>返回状态</returns>
        public override Int32 SetTEC(StringBuilder DeviceName, int TEC)
        {
            // Cooling is left to the caller; this class does not switch the TEC on during load.
            return m_PCIDeviceDLL.SetTEC(DeviceName, TEC);
        }

        /// <summary>
        /// 获取铟镓砷近红外设备数据
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns>返回状态</returns>
        public override Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            // lpArray must be sized by the caller for the device's pixel count.
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }

        /// <summary>
        /// 关闭设备连接
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public override Int32 Close(StringBuilder DeviceName)
        {
            // Closes without switching the TEC off, unlike the SM303Si class.
            return m_PCIDeviceDLL.DeviceClose(DeviceName);
        }
    }
}
