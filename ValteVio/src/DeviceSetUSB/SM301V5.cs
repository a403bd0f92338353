using System;

namespace ValteVio.DeviceSetUSB
{
    /// <summary>
    /// Each model class owns its own KSPLIB_301V5USB instance; it behaves the same as SM301BV6.
    /// </summary>
    public class SM301V5 : USBDeviceSM301
    {
        /// <summary>
        /// KSPLIB_301V5USB类实例化
        /// </summary>
        KSPLIB_301V5USB m_USBDeviceSM301DLL = new KSPLIB_301V5USB();

        /// <summary>
        /// USB设备加载设置
        /// </summary>
        /// <param name="sChannel">通道号</param>
        /// <returns>程序状态</returns>
        public override Int16 LoadUSBDev(Int16 sChannel)
        {
            // Always reports success without touching the device; sChannel is ignored.
            return 1;
        }

        /// <summary>
        /// USB设备测试
        /// </summary>
        /// <param name="lIntTime">波长的绝对数值</param>
        /// <param name="lPxlNum">从波长绝对值中选择需要的波长</param>
        /// <param name="lWellIdx">编号</param>
        /// <param name="lArrayMode">像素点数量</param>
        /// <returns>测试状态</returns>
        public override Int32 TestDevice(Int32[] lIntTime, Int32[] lPxlNum, Int32[] lWellIdx, Int32 lArrayMode)
        {
            // All arrays are passed straight to the library and must be sized by the caller.
            return m_USBDeviceSM301DLL.TestDevice(lIntTime, lPxlNum, lWellIdx, lArrayMode);
        }

        /// <summary>
        /// USB设备物理坐标赋值
        /// </summary>
        /// <returns>获取USB设备允许状态</returns>
        public override Int32 SetIniVarEx()
        {
            // The status comes from the library unchanged, with no check here.
            return m_USBDeviceSM301DLL.SetIniVarEx();
        }

        /// <summary>
        /// 设置USB设备的放气功能
        /// </summary>
        /// <param name="lWellIndex">通道名</param>
        /// <returns>放气过程状态</returns>
        public override Int32 BalanceEx(Int32 lWellIndex)
        {
            // lWellIndex is passed through unchecked.
            return m_USBDeviceSM301DLL.BalanceEx(lWellIndex);
        }

        /// <summary>
        /// USB设备设置集成时间
        /// </summary>
        /// <param name="lIntegTime">定义为Int32类型的积分时间值</param>
        /// <returns>返回积分时间的状态</returns>
        public override Int32 SetIntTime(Int32 lIntegTime)
        {
            // The integration time is an Int32, so a fractional value must be rounded by the
            // caller.
            return m_USBDeviceSM301DLL.SetIntTime(lIntegTime);
        }

        /// <summary>
        /// USB设备状态读取
        /// </summary>
        /// <param name="lStatusTE">扫描返回数组</param>
        /// <param name="dTeVal">温度值</param>
        /// <returns>返回状态</returns>
        public override Int32 ReadStatus(Int32[] lStatusTE, double[] dTeVal)
        {
            // lStatusTE and dTeVal are output arrays that the caller must allocate.
            return m_USBDeviceSM301DLL.ReadStatus(lStatusTE, dTeVal);
        }

        /// <summary>
        /// USB设备数据存储函数
        /// </summary>
        /// <param name="lBit">AD转换：1：8位；2：12位</param>
        /// <param name="lNumAve">平均个数</param>
        /// <param name="lpPixArray">光谱数据</param>
        /// <returns></returns>
        public override Int32 ReadDataEx(Int32 lBit, Int32 lNumAve, Int32[] lpPixArray)
        {
            // lBit 1 selects 8-bit and 2 selects 12-bit conversion; lpPixArray must hold the whole
            // spectrum.
            return m_USBDeviceSM301DLL.ReadDataEx(lBit, lNumAve, lpPixArray);
        }

        /// <summary>
        /// 设置TEC
        /// </summary>
        /// <param name="lTECoolerOn">TEC状态</param>
        /// <param name="lTECtemp">TEC温度</param>
        /// <returns>返回程序状态</returns>
        public override Int32 SetTEC(Int32 lTECoolerOn, Int32 lTECtemp)
        {
            // The on/off flag and the temperature are passed through unchecked.
            return m_USBDeviceSM301DLL.SetTEC(lTECoolerOn, lTECtemp);
        }

        /// <summary>
        ///  USB设备像素对应波长数值
        /// </summary>
        /// <param name="x">自变量x</param>
        /// <param name="y">因变量y</param>
        /// <param name="numPts">设定曲线上的点数</param>
        /// <param name="coefs">包含多项式系数的数组</param>
        /// <param name="order">拟合阶数</param>
        /// <returns>返回一个int类型的像素数值对应波长数值</returns>
        public override Int32 PolyFit(double[] x, double[] y, Int16 numPts, double[] coefs, Int16 order)
        {
            // coefs must have room for order + 1 coefficients, and numPts must not exceed the
            // lengths of x and y.
            return m_USBDeviceSM301DLL.PolyFit(x, y, numPts, coefs, order);
        }

        /// <summary>
        /// USB设备拟合曲线函数
        /// </summary>
        /// <param name="coefs">包含多项式系数的数组</param>
        /// <param name="order">拟合阶数</param>
        /// <param name="x">自变量x</param>
        /// <param name="y">因变量y</param>
        public override void PolyCalc(double[] coefs, Int16 order, double x, double[] y)
        {
            // Writes the result into y[0]; y must have at least one element.
            m_USBDeviceSM301DLL.PolyCalc(coefs, order, x, y);
        }

        /// <summary>
        /// USB设备存储配置
        /// </summary>
        /// <returns>存储配置状态</returns>
        public override Int32 StoreAllEx()
        {
            // The status comes from the library unchanged.
            return m_USBDeviceSM301DLL.StoreAllEx();
        }

        /// <summary>
        /// 关闭USB设备
        /// </summary>
        /// <returns>关闭USB状态</returns>
        public override Int16 Close()
        {
            // Always reports success; the device is not closed by the library here.
            return 1;
        }
    }
}
