using System;
using System.Text;

namespace ValteVio.DeviceSetDAQPCI
{
    /// <summary>
    /// Each model class owns its own KSPLIB_DAQPCI instance, separate from the base class's, and
    /// all of its overrides call that instance.
    /// </summary>
    public class SM642 : DAQPCIDevice
    {
        /// <summary>
        /// KSPLIB_DAQPCI类的实例化
        /// </summary>
        KSPLIB_DAQPCI m_PCIDeviceDLL = new KSPLIB_DAQPCI();

        /// <summary>
        /// 加载PCI设备
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public override Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // Second argument 0 overrides the base DAQ default of 2; the result is returned
            // whether it is positive or not.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 0, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 对设备进行积分时间的设置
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
        /// 设置TEC
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="TEC">TEC温度值</param>
        /// <returns></returns>
        public override Int32 SetTEC(StringBuilder DeviceName, int TEC)
        {
            // Must follow LoadPCIDev, since it uses the same library instance that DeviceSetup
            // opened.
            return m_PCIDeviceDLL.SetTEC(DeviceName, TEC);
        }

        /// <summary>
        /// 获取SM642数据存储函数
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
        /// 关闭设备
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回关闭值</returns>
        public override Int32 Close(StringBuilder DeviceName)
        {
            // Closes without changing the TEC state.
            return m_PCIDeviceDLL.DeviceClose(DeviceName);
        }
    }

}
