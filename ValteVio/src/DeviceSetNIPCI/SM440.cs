/*
 * Sets up an SM440 on the NI PCI card through its own KSPLIB_NIPCI instance. Its overrides hand
 * back the wrapper's status as is.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetNIPCI
{
    public class SM440 : NIPCIDevice
    {
        /// <summary>
        /// KSPLIB_NIPCI类的实例化
        /// </summary>
        KSPLIB_NIPCI m_PCIDeviceDLL = new KSPLIB_NIPCI();

        /// <summary>
        /// 通过设备名称加载SM440
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public override Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // Passes 1 as the second setup argument, where the base passes 0. It is the only NI
            // model shown with this value.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 1, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 对SM440进行集成时间设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns>返回SM440集成时间状态</returns>
        public override Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
        {
            // The integration time value is forwarded, and the status comes back unchanged.
            return m_PCIDeviceDLL.SetIntTime(DeviceName, IntTime);
        }

        /// <summary>
        /// SM440数据存储函数
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns>返回程序状态</returns>
        public override Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            // The caller allocates lpArray, and the wrapper fills it.
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }
    }

}
