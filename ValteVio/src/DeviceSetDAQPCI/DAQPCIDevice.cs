using System;
using System.Text;

namespace ValteVio.DeviceSetDAQPCI
{
    /// <summary>
    /// Base class for the DAQ PCI models; unlike the NI classes it adds TEC control and an explicit
    /// Close.
    /// </summary>
    public class DAQPCIDevice
    {
        /// <summary>
        /// KSPLIB_DAQPCI类的实例化
        /// </summary>
        KSPLIB_DAQPCI m_PCIDeviceDLL = new KSPLIB_DAQPCI();

        /// <summary>
        /// 加载PCI设备信息
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public virtual Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // The default second argument is 2, not the 0 used by the NI base class; the result is
            // returned whether it is positive or not.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 2, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 对PCI设备进行集成时间的设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns>返回状态</returns>
        public virtual Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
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
        public virtual Int32 SetTEC(StringBuilder DeviceName, int TEC)
        {
            // TEC is sent as given, with no range check.
            return m_PCIDeviceDLL.SetTEC(DeviceName, TEC);
        }

        /// <summary>
        /// 获取PCI设备数据存储函数
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns>返回状态</returns>
        public virtual Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            // lpArray must be sized by the caller for the device's pixel count.
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }

        /// <summary>
        /// 关闭设备连接
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public virtual Int32 Close(StringBuilder DeviceName)
        {
            // The base Close does not switch the TEC off; only the SM303Si override does.
            return m_PCIDeviceDLL.DeviceClose(DeviceName);
        }
    }
}
