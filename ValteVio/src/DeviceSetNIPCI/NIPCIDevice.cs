/*
 * Wraps a PCI spectrometer behind KSPLIB_NIPCI with three virtual calls: load, set integration
 * time and read data. Each call returns the wrapper's status unchanged. The per-model subclasses
 * override all three and differ only in the setup arguments.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetNIPCI
{
    /// <summary>
    /// The model classes hold their own wrapper instance, so their overrides never touch this
    /// class's private field.
    /// </summary>
    public class NIPCIDevice
    {
        /// <summary>
        /// KSPLIB_NIPCI类的实例化
        /// </summary>
        KSPLIB_NIPCI m_PCIDeviceDLL = new KSPLIB_NIPCI();

        /// <summary>
        /// 加载设备信息，根据设备信息确定PCI卡插入情况
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <returns>返回状态</returns>
        public virtual Int32 LoadPCIDev(StringBuilder DeviceName)
        {
            // The second argument is 0 here, and the models change it. Both branches below return
            // the same setup status.
            Int32 NIStatus = m_PCIDeviceDLL.DeviceSetup(DeviceName, 0, 35);
            if (NIStatus > 0)
                return NIStatus;
            return NIStatus;
        }

        /// <summary>
        /// 对PCI设备进行积分时间的设置
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="IntTime">集成时间值</param>
        /// <returns>程序返回状态</returns>
        public virtual Int32 SetIntTime(StringBuilder DeviceName, int IntTime)
        {
            return m_PCIDeviceDLL.SetIntTime(DeviceName, IntTime);
        }

        /// <summary>
        ///获取PCI设备光谱数据
        /// </summary>
        /// <param name="DeviceName">设备名称</param>
        /// <param name="lpArray">探测器值</param>
        /// <returns>程序状态</returns>
        public virtual Int32 GetPCIDeviceData(StringBuilder DeviceName, Int32[] lpArray)
        {
            // lpArray is passed as given, so the caller supplies the buffer the wrapper writes
            // detector values into.
            return m_PCIDeviceDLL.ReadDataEx(DeviceName, lpArray);
        }
    }
}
