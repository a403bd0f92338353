/*
 * Drives an SM303Si through the DAQ PCI wrapper. Loading does the setup call and then switches TEC
 * on, and closing switches TEC off before disconnecting. The other overrides pass their arguments
 * straight through and return the wrapper's status.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetDAQPCI
{
    public class SM303Si : DAQPCIDevice
    {
        /// <summary>
        /// KSPLIB_DAQPCI类实例化
        /// </summary>
        KSPLIB_DAQPCI m_PCIDeviceDLL = new KSPLIB_DAQPCI();

        /// <summary>
        /// 通过设备名称来确定设备加载信息
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns></returns>
        public override Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // Passes 2 as the second setup argument, the same value the DAQPCIDevice base passes.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 2, 35);
            if (NIStatus > 0)
            {
                // TEC is switched on only when setup returned a status above zero. NIStatus is
                // then replaced by the TEC status, so that status is what the caller gets back,
                // whether success or failure.
                NIStatus = m_PCIDeviceDLL.SetTEC(DeviceName, 1);
                if (NIStatus > 0)
                    return NIStatus;
            }
            // Reached with the setup status when setup gave zero or below, or with a TEC status of
            // zero or below.
            return NIStatus;
        }

        /// <summary>
        /// 对303Si进行集成时间设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns></returns>
        public override Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
        {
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
            return m_PCIDeviceDLL.SetTEC(DeviceName, TEC);
        }

        /// <summary>
        /// 303Si数据存储函数
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns></returns>
        public override Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        public override Int32 Close(StringBuilder DeviceName)
        {
            // The TEC-off status is discarded, so the caller sees only the DeviceClose result.
            m_PCIDeviceDLL.SetTEC(DeviceName, 0);
            return m_PCIDeviceDLL.DeviceClose(DeviceName);
        }
    }
}
