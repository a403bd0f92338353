/*
 * Base class for the TCP model classes, each wrapping KSPLIB_TCP. LoadTCPDev connects to the
 * channel's stored IP address on port 5000 and, only if that succeeds, sends a first setup.
 * TCPSetup sends setup again with the channel's stored integration time, and ReadDataEx fills a
 * caller buffer. Each model overrides every method and holds its own wrapper, so this class's
 * field serves only calls made on a plain TCPDevice.
 */
using System;
using System.Text;

namespace ValteVio.DeviceSetTCP
{
    public class TCPDevice
    {

        /// <summary>
        /// KSPLIB_TCP类的实例化
        /// </summary>
        KSPLIB_TCP m_TCPDeviceDLL = new KSPLIB_TCP();

        /// <summary>
        /// 通道0参数设置函数，根据设备版本来确定
        /// </summary>
        /// <param name="sChannel">通道序号</param>
        /// <returns>程序状态</returns>
        public virtual Int16 LoadTCPDev(Int16 sChannel)
        {
            // The port is fixed at 5000, while ConectTCP takes the port from its caller. A status
            // above zero counts as success here.
            Int16 Status = m_TCPDeviceDLL.ConectTCP(MDIMainFrm.m_properties[sChannel].IPADDR, 5000);
            if (Status > 0)
            {
                // The first setup passes 35 in the position where TCPSetup passes the integration
                // time. So the device starts with 35 until TCPSetup is called.
                Status = m_TCPDeviceDLL.TCPSetup(0, 2080, 35, 0, 0x00);// 注意：与主函数中定义不一样
                if (Status > 0)
                {
                    return Status;
                }
            }
            // The result is the connect status when the connect failed, and otherwise the setup
            // status.
            return Status;
        }

        /// <summary>
        /// TCP设备连接操作
        /// </summary>
        /// <param name="tcpaddr">TCP设备IP</param>
        /// <param name="portnum">TCP端口号</param>
        /// <returns>返回状态</returns>
        public virtual Int16 ConectTCP(StringBuilder tcpaddr, int portnum)
        {
            return m_TCPDeviceDLL.ConectTCP(tcpaddr, portnum);
        }

        /// <summary>
        /// 设置TCP设备中参数设置函数
        /// </summary>
        /// <param name="sChannel">通道号</param>
        /// <param name="ucDevice">设备编号</param>
        /// <param name="usPixellength">像素点长度</param>
        /// <param name="ucChannelID">通道序号</param>
        /// <param name="ulSequence">序列号</param>
        /// <returns>返回状态</returns>
        public virtual Int16 TCPSetup(Int32 sChannel, Int32 ucDevice, UInt16 usPixellength, Int32 ucChannelID, UInt64 ulSequence)
        {
            // sChannel selects the stored properties and is not itself sent to the wrapper. The
            // integration time is cast to int, so 12.7 becomes 12.
            return m_TCPDeviceDLL.TCPSetup(ucDevice, usPixellength, (int)MDIMainFrm.m_properties[sChannel].IntegrationTime, ucChannelID, ulSequence);
        }

        /// <summary>
        /// 获取TCP设备数据存储函数
        /// </summary>
        /// <param name="lpArray">光谱数据</param>
        /// <returns>程序状态</returns>
        public virtual Int16 ReadDataEx(UInt16[] lpArray)
        {
            //初始化数据包为应用程序传入的首地址
            return m_TCPDeviceDLL.ReadDataEx(lpArray);
        }
    }
}
