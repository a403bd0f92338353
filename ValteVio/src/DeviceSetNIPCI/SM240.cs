/*
 * Sets up an SM240 on the NI PCI card through its own KSPLIB_NIPCI instance. Each override returns
 * the wrapper's status as is.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetNIPCI
{
    public class SM240 : NIPCIDevice
    {
        /// <summary>
        /// KSPLIB_NIPCI的实例化
        /// </summary>
        KSPLIB_NIPCI m_PCIDeviceDLL = new KSPLIB_NIPCI();

        /// <summary>
        /// 加载PCI设备的DLL
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public override Int32 LoadPCIDev(StringBuilder DeviceName)
        {

            // Uses the same 0 and 35 setup arguments as the NIPCIDevice base, so this load behaves
            // like the base one.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 0, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 集成时间设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns>返回积分时间值</returns>
        public override Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
        {
            // The returned value is whatever status SetIntTime gives back from the wrapper.
            return m_PCIDeviceDLL.SetIntTime(DeviceName, IntTime);
        }

        /// <summary>
        /// 获取SM240数据存储函数
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns>返回程序状态</returns>
        public override Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            // Reads into the caller's lpArray, which must already be allocated.
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }
    }

}
