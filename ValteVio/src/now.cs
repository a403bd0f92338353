using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ValteVio
{
    /// <summary>
    /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding, so
    /// adding, removing or reordering a field changes the byte layout seen by any native code that
    /// fills this struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SPCOLORDATA
    {
        /// <summary>
        /// Tristimulus X, Y and Z come first; keep them in this order for the packed layout.
        /// </summary>
        public double stimulusX;
        public double stimulusY;
        public double stimulusZ;
        public double CIEX;
        public double CIEY;
        public double CIEU;
        public double CIEV;
        public double CIEUp;
        public double CIEVp;
        public double WDX;
        public double WDY;
        public double WD;
        public double WPU;
        public double Irradiance;
        public double RadiantIntensity;
        public double TotalRadiantFlux;
        public double Illuminance;
        public double LuminousIntensity;
        public double TotalLuminousFlux;
        public double CCT;
        /// <summary>
        /// Ra is stored apart from the Ri array that follows it.
        /// </summary>
        public double Ra;
        /// <remarks>Ri</remarks>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public double[] Ri;
        /// <summary>
        /// 색변환값
        /// </summary>
        public XYZ2RGB sXYZ2RGB;
    }

    /// <summary>
    /// Calls into winmm.dll for the process timer resolution; each TimeBeginPeriod call should be
    /// matched by a TimeEndPeriod call with the same value.
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Sets the current minimum timer resolution for this process.
        /// </summary>
        /// <param name="uMilliseconds">Minimum timer resolution value, in milliseconds.</param>
        [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public static extern uint TimeBeginPeriod(uint uMilliseconds);

        /// <summary>
        /// Resets the timer resolution back to the system default.
        /// </summary>
        /// <param name="uMilliseconds">Should match the value that was passed to the previous call to TimeBeginPeriod.</param>
        [DllImport("winmm.dll", EntryPoint = "timeEndPeriod", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public static extern uint TimeEndPeriod(uint uMilliseconds);
    }

    /// <summary>
    /// Packed with no padding so that, when nested inside SPCOLORDATA, its three integers follow Ri
    /// directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct XYZ2RGB
    {
        /// <summary>
        /// 빨강 색값
        /// </summary>
        public Int32 R;
        /// <summary>
        /// 초록 색값
        /// </summary>
        public Int32 G;
        /// <summary>
        /// 파랑 색값
        /// </summary>
        public Int32 B;
    }

    /// <summary>
    /// 색차수식 및 CIELAB 색좌표 구조체
    /// </summary>
    public struct CIELAB
    {
        /// <summary>
        /// 시료의 명도대비 평균
        /// </summary>
        public double Ls;

        /// <summary>
        /// 시료의 적 반자극색 대비 평균
        /// </summary>
        public double Las;

        /// <summary>
        /// 시료의 황 반자극색 대비 평균
        /// </summary>
        public double Lbs;

        /// <summary>
        /// 시료의 u 평균
        /// </summary>
        public double us;

        /// <summary>
        /// 시료의 v 평균
        /// </summary>
        public double vs;

        /// <summary>
        /// 시료의 도미넌스 대비 평균
        /// </summary>
        public double LCHs;

        /// <summary>
        /// 시료의 채도 평균
        /// </summary>
        public double Cs;

        /// <summary>
        /// 시료의 색상 평균
        /// </summary>
        public double hs;

        /// <summary>
        /// 시료의 명도 평균
        /// </summary>
        public double HLs;

        /// <summary>
        /// 시료의 적 자극량 평균
        /// </summary>
        public double Has;

        /// <summary>
        /// 시료의 황자극량 평균
        /// </summary>
        public double Hbs;

        /// <summary>
        /// 방사분광 측정콘텐츠 '색변환'에서 명도차이로 사용되는 차이
        /// </summary>
        /// <remarks>ΔL = Le - Ls</remarks>
        public double DL;

        /// <summary>
        /// 방사분광 측정콘텐츠 '색변환'에서 반자극색 적색차이로 사용되는 차이
        /// </summary>
        /// <remarks>Δa = ae - as</remarks>
        public double Da;

        /// <summary>
        /// 방사분광 측정콘텐츠 '색변환'에서 반자극색 황색차이로 사용되는 차이
        /// </summary>
        /// <remarks>Δb = be - bs</remarks>
        public double Db;

        /// <summary>
        /// CIELAB(1976) 색차
        /// </summary>
        /// <remarks>CIELAB(1976)수식에 사용되는 색상차이 지수</remarks>
        public double dE76;

        /// <summary>
        /// CIE94 그래픽 아트용 색차
        /// </summary>
        /// <remarks>CIELAB(1994)그래픽 아트용으로 사용되는 수식</remarks>
        public double dE94G;

        /// <summary>
        /// 텍스타일용수식에 사용되는 색상차이 지수
        /// </summary>
        public double dE94T;

        /// <summary>
        /// CIEDE2000수식에 사용되는 색상차이 지수
        /// </summary>
        public double dE2000;

        /// <summary>
        /// 수셕색상 측정값과 지정중심에서의 색상차이값
        /// </summary>
        /// <remarks>
        /// dECMC(1:c)시감의 단위를 기반으로 측정값 2에 대한 색차를 계산
        /// </remarks>
        public double dECMC;
    }

    /// <summary>
    /// 색측정 강도를 가지고 계산하는 기준색 코드표
    /// </summary>
    public struct RefLab
    {
        /// <summary>
        /// 기준 명도
        /// </summary>
        public double L;

        /// <summary>
        /// 기준 적대비
        /// </summary>
        public double a;

        /// <summary>
        /// 기준 황대비
        /// </summary>
        public double b;
    }

    /// <summary>
    /// 색 강도값.
    /// </summary>
    public struct COLORSET
    {
        /// <summary>
        /// 색대비 측정 색대비 파장 ○ 480 . 왼쪽 색 ○487 . 대비색 ○492
        /// </summary>
        public int ColorTarget;

        /// <summary>
        /// 색측정 길이
        /// </summary>
        public int length;

        /// <summary>
        /// 샘플링 타임
        /// </summary>
        public int samplingInterval;

        /// <summary>
        /// the 측정 거리
        /// </summary>
        public double inMeasureDistance;

        /// <summary>
        /// 내부 반지름
        /// </summary>
        public double inISRadius;

        /// <summary>
        /// 조도
        /// </summary>
        public int ILLUMINANT;

        /// <summary>
        /// 감상자. 관찰자
        /// </summary>
        public int Observer;

        /// <summary>
        /// 백색 반사
        /// </summary>
        public double WhiteReflectance;

        /// <summary>
        /// 기준 색 설정 값
        /// </summary>
        public int ReferenceLab;

        /// <summary>
        /// 기준색명도
        /// </summary>
        public double OldLabs;

        /// <summary>
        /// 기준색적색비율
        /// </summary>
        public double Oldas;

        /// <summary>
        /// 기준색황색비율
        /// </summary>
        public double Oldbs;

        /// <summary>
        /// RGB 참고 색상표
        /// </summary>
        public RefLab RefLabValue;
    }

    /// <summary>
    /// Every field is private and the struct has no members that read or write them, so the values
    /// cannot be set or read from outside.
    /// </summary>
    public struct _SPPEAKDATA
    {
        /// <summary>
        /// Maximum Peak Value.
        /// </summary>
        private double PeakWL;

        /// <summary>
        /// Secondary Peak Value
        /// </summary>
        private double subPeakWL;

        /// <summary>
        /// Centre wavelength, kept apart from the centroid wavelength below.
        /// </summary>
        private double CenterWL;

        /// <summary>
        /// 중심 값. 일정 간격 동안 중심이 정규 분포 분 포 됨. 이 중심 값의 랩.
        /// </summary>
        /// <remarks>중심 파장. 대량의 빛이 파동되어 기운의 중심되는 저장소 만들기.</remarks>
        private double CentroidWL;

        /// <summary>
        /// The Maximum Peak가 반절로 될 때 어느 정도 파장영역의 반의 넓이를 가지고 정해짐
        /// </summary>
        /// <remarks>
        /// FWHM 란 Full Width at Half Maximum. Maximym Peak 가 반절로 될 때 어느 정도의 파장영역이 정할 수 있는가를 보여주는 반정폭에 대한 조사. 
        /// Intensity 의 peak 값이 반이 되는 지점에서의 peak 에 대한 폭.
        /// </remarks>
        private double FWHM;
    }
}
namespace ValteVio.ZENMEZO
{
    /// <summary>
    /// Glass movement state reported to the host in this namespace.
    /// </summary>
    public enum glassState
    {
        /// <summary>
        /// Declared first, so In is zero and is the default value of an unset field.
        /// </summary>
        In,
        Out
    }

    /// <summary>
    /// Option codes in this namespace; Intensity is 0 and GlassInfo is 1.
    /// </summary>
    public enum SVIDOption
    {
        /// <summary>
        /// Numeric values follow declaration order, so inserting a member shifts every later code.
        /// </summary>
        Intensity,
        GlassInfo
    }
}
