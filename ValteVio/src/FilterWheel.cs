/*
 * Wraps the AB300 USB library in a form. The constructor creates the library object and two
 * 8-element buffers, then probes the device once. An echo result of 0 marks it connected; the
 * device is then reset, queried and its EEPROM read into the buffers, and a first query value of 1
 * sets ab300PowerOn. FilterGoto passes the number straight to the library without checking
 * ab300Connected.
 */
using System.IO.Ports;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;

namespace ValteVio
{
    public partial class FilterWheel : XtraForm
    {
        private KSPLIB_AB300USB m_abUSBLib;
        public short[] sQueryB;
        public short[] sEepromB;
        public bool ab300Connected = false;
        public bool ab300PowerOn = false;
        public int filterNumber = 1;

        public FilterWheel()
        {
            InitializeComponent();

            m_abUSBLib = new KSPLIB_AB300USB();
            sQueryB = new short[8];
            sEepromB = new short[8];

            FilterWheelInit();
        }
        public void FilterWheelInit()
        {
            short[] data = new short[1];
            
            short ret = m_abUSBLib.ab300Echo(0x1B, data);
            if (ret == 0)
            {
                ab300Connected = true;
                m_abUSBLib.ab300Reset();
                m_abUSBLib.ab300Query(sQueryB);
                m_abUSBLib.ab300RdEeprom(sEepromB);

                if (sQueryB[0] == 0x01) ab300PowerOn = true;
            }
            
        }

        public void FilterGoto(short sFilterN)
        {
            m_abUSBLib.ab300Goto(sFilterN);
        }
    }
}
