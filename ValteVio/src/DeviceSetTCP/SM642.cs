/*
 * Drives an SM642 over TCP through its own KSPLIB_TCP instance. Loading connects to the stored IP
 * address and sends a first setup. TCPSetup resends setup with the stored integration time, and
 * ReadDataEx fills the caller's buffer.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetTCP
{
    public class SM642 : TCPDevice
    {
        /// <summary>
        /// KSPLIB_TCP类的实例化
        /// </summary>
        KSPLIB_TCP m_TCPDeviceDLL = new KSPLIB_TCP();

        /// <summary>
        /// 连接TCP设备操作
        /// </summary>
        /// <param name="tcpaddr">TCP设备IP</param>
        /// <param name="portnum">TCP端口号</param>
        /// <returns>返回状态</returns>
        public override Int16 ConectTCP(StringBuilder tcpaddr, int portnum)
        {
            return m_TCPDeviceDLL.ConectTCP(tcpaddr, portnum);
        }

        /// <summary>
        /// 加载TCP设备配置
        /// </summary>
        /// <param name="sChannel">设备序号</param>
        /// <returns>返回状态</returns>
        public override Int16 LoadTCPDev(Int16 sChannel)
        {
            // Connects on the fixed port 5000. Setup is attempted only when the status is above
            // zero.
            Int16 Status = m_TCPDeviceDLL.ConectTCP(MDIMainFrm.m_properties[sChannel].IPADDR, 5000);
            if (Status > 0)
            {
                // Uses 4 and 2080 in the device code and pixel length positions. The pixel length
                // matches the base, but the device code differs from the base's 0. The 35 is in
                // the integration time position.
                Status = m_TCPDeviceDLL.TCPSetup(4, 2080, 35, 0, 0x00);// 注意：与主函数中定义不一样
                if (Status > 0)
                {
                    return Status;
                }
            }
            // Returns the connect status if that was zero or below, and the setup status
            // otherwise.
            return Status;
        }

        /// <summary>
        /// 集成时间设置
        /// </summary>
        /// <param name="sChannel">通道号</param>
        /// <param name="ucDevice">设备编号</param>
        /// <param name="usPixellength">像素点长度</param>
        /// <param name="ucChannelID">通道号</param>
        /// <param name="ulSequence">序列号</param>
        /// <returns>返回状态</returns>
        public override Int16 TCPSetup(Int32 sChannel, Int32 ucDevice, UInt16 usPixellength, Int32 ucChannelID, UInt64 ulSequence)
        {
            // The stored integration time is truncated to int, so 5.5 is sent as 5. sChannel only
            // picks the properties entry.
            return m_TCPDeviceDLL.TCPSetup(ucDevice, usPixellength, (int)MDIMainFrm.m_properties[sChannel].IntegrationTime, ucChannelID, ulSequence);
        }

        /// <summary>
        /// 获取SM642数据存储函数
        /// </summary>
        /// <param name="lpArray">光谱数据</param>
        /// <returns>返回状态</returns>
        public override Int16 ReadDataEx(UInt16[] lpArray)
        {
            //初始化数据包为应用程序传入的首地址
            return m_TCPDeviceDLL.ReadDataEx(lpArray);
        }
    }

}
