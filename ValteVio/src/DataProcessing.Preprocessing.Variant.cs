/*
 * Turns a raw spectrum buffer into a processed one for the current channel, and copies a channel's
 * SVID table into analysis parameters. DarkCorrection saves the real-pixel part of dDataArray,
 * which follows the leading dummyPixel entries, into RawdataArray. It then fills genDataArray with
 * either dark-subtracted or plain values and can add an offset. SignalPreProcessing rewrites
 * genDataArray in place through whichever stages the channel's properties enable, in this fixed
 * order: nonlinearity correction, FFT, Savitzky-Golay, boxcar averaging and irradiance scaling.
 * setSVID reads the channel's SVIDData list view into pAnalParam.
 */
using System;
using System.Windows.Forms;
using ValteVio.DeviceSetUSB;
using System.Drawing.Imaging;
using FileChecker;
using ValteVio.SIGNAL_PROCESSING;
using System.Runtime.CompilerServices;


namespace ValteVio
{
    public partial class DataProcessing
    {
        #region . Spectra Generation       

        public void DarkCorrection()
        {
            // Keeps an uncorrected copy of the real pixels, shifted so that RawdataArray starts at
            // index 0 rather than at dummyPixel.
            Buffer.BlockCopy(dDataArray, dummyPixel * sizeof(double), RawdataArray, 0, RpixelNum * sizeof(double));            


            // Both subtraction branches do the same work. Dark is therefore subtracted whenever a
            // dark array exists and either dark correction is on or the graph is in colour mode.
            // Otherwise the raw values are copied across unchanged at the same dummyPixel offset.
            if (MDIMainFrm.m_properties[CurrentCh].stdarkCorrection && darkArray != null)
            {
                for (int i = dummyPixel; i < pixelNum; i++)
                {
                    genDataArray[i] = dDataArray[i] - darkArray[i];
                }
            }
            else if (!MDIMainFrm.m_properties[CurrentCh].stdarkCorrection && m_GraphMode == MDIMainFrm.GraphMode.ColorMode && darkArray != null)
            {
                for (int i = dummyPixel; i < pixelNum; i++)
                {
                    genDataArray[i] = dDataArray[i] - darkArray[i];
                }
            }
            else
                Buffer.BlockCopy(dDataArray, dummyPixel * sizeof(double), genDataArray, dummyPixel * sizeof(double), RpixelNum * sizeof(double));   
           
            // This loop starts at 0, so the offset is added to the dummy pixels before dummyPixel
            // as well, unlike the steps above.
            if (MDIMainFrm.m_properties[CurrentCh].OffsetACorr)
            {
                for (int i = 0; i < pixelNum; i++)
                    genDataArray[i] += MDIMainFrm.m_properties[CurrentCh].OffsetVal;
            }
        }

        public void SignalPreProcessing()
        {
            // The correction call takes integers, so each value is truncated toward zero first
            // (1234.9 becomes 1234). The corrected integers are then written back over all
            // pixelNum entries.
            if (CurrentCh < 31 && MDIMainFrm.m_properties[CurrentCh].nonlinearity_use)
            {
                int[] OrgData = new int[pixelNum];
                int[] dsOrgData = new int[pixelNum];

                for (int i = 0; i < pixelNum; i++)
                    OrgData[i] = (int)genDataArray[i];

                USBDev.NLCorrectionData(OrgData, dsOrgData, (short)USBDevCh);

                for (int i = 0; i < pixelNum; i++)
                    genDataArray[i] = dsOrgData[i];

                OrgData = null;
                dsOrgData = null;
            }
            #region . FFT           
            if (MDIMainFrm.m_properties[CurrentCh].FFT_use)
            {
                // Both work buffers are fixed at 4096 entries, so an RpixelNum above 4096 makes
                // the BlockCopy throw.
                double[] spr = new double[4096];
                double[] spi = new double[4096];
                
                Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(double), spr,0 , RpixelNum * sizeof(double));

                m_SigProcessing.FFT(spr, spi, RpixelNum, MDIMainFrm.m_properties[CurrentCh].FFT_Per);

                // The result copied back is whatever spi holds after the FFT call; spr is not read
                // afterwards.
                Buffer.BlockCopy(spi, 0, genDataArray, dummyPixel * sizeof(double), RpixelNum * sizeof(double));              

                spr = null;
                spi = null;
            }
            #endregion

            #region . SavitzkyGolay Filter
            if (MDIMainFrm.m_properties[CurrentCh].savitzky_use)
            {
                double[] buff = new double[4096];                
                double[] out_buff = new double[4096];
                int iOrder;
                int iNumPoints;

                iOrder = MDIMainFrm.m_properties[CurrentCh].savitzky_point;
                iNumPoints = MDIMainFrm.m_properties[CurrentCh].savitzky_point;

                // Only the real-pixel slice is filtered, so the dummy pixels keep their values.
                Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(double), buff, 0, RpixelNum * sizeof(double));

                m_SigProcessing.SavitzkyGolayFilter(buff, RpixelNum, iOrder, iNumPoints, MDIMainFrm.m_properties[CurrentCh].savitzky_order, out_buff);

                Buffer.BlockCopy(out_buff, 0, genDataArray, dummyPixel * sizeof(double), RpixelNum * sizeof(double));               

                buff = null;
                out_buff = null;
            }
            #endregion

            #region . Windowing
            if (MDIMainFrm.m_properties[CurrentCh].Boxcar_use)
            {
                double[] spr = new double[4096];
                // With an even width such as 4, Half_Point is 1 and the window covers i-1 to i+2,
                // one more sample on the right than on the left.
                int Half_Point = (MDIMainFrm.m_properties[CurrentCh].Boxcar_Point - 1) / 2;
                double[] Block = new double[MDIMainFrm.m_properties[CurrentCh].Boxcar_Point];

                Buffer.BlockCopy(genDataArray, dummyPixel * sizeof(double), spr, 0, RpixelNum * sizeof(double));

                // Windows read from the spr copy rather than from genDataArray, so each average
                // uses unsmoothed values even after earlier pixels have been overwritten.
                for (int i = 0; i < RpixelNum; i++)
                {
                    double dSum = 0.0;
                    for (int nCnt = 0; nCnt < MDIMainFrm.m_properties[CurrentCh].Boxcar_Point; nCnt++)
                    {
                        int iIndex = i - Half_Point + nCnt;
                        if (iIndex >= 0 && iIndex < RpixelNum)
                        {
                            dSum += spr[iIndex];
                        }
                        else
                        {
                            // A window position that falls off either end is filled with the
                            // centre sample. With Boxcar_Point 5, Half_Point is 2, and at i = 0
                            // the sum is 3·spr[0] + spr[1] + spr[2], then divided by 5.
                            dSum += spr[i];
                        }
                    }
                    genDataArray[dummyPixel + i] = dSum / MDIMainFrm.m_properties[CurrentCh].Boxcar_Point;
                }

                spr = null;
            }
            #endregion


            if (CurrentCh < 31 && MDIMainFrm.m_properties[CurrentCh].irradiance_use)
            {
                // Each real pixel is divided by the integration time and then multiplied by its
                // calibration factor. IrradCal is indexed by real-pixel position from 0, not by
                // the genDataArray index. For example, 2000 counts at time 100 with factor 0.5
                // gives 10.
                for (int i = 0; i < RpixelNum; i++)
                    genDataArray[i + dummyPixel] = (genDataArray[i + dummyPixel] / MDIMainFrm.m_properties[CurrentCh].IntegrationTime) * DeviceInit.m_CurrentData[CurrentCh].IrradCal[i];
            }
        }
        public void setSVID()
        {
            if (MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData != null && MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items.Count > 0)
            {
                // The first row sets the PPID count as its sub-item count minus 2. A first row
                // with 5 sub-items gives 3 PPIDs.
                pAnalParam.PPIDCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[0].SubItems.Count - 2;
                pAnalParam.SVIDCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items.Count;
                pAnalParam.SVIDs = new structSVIDS[pAnalParam.PPIDCnt];
                for (int i = 0; i < pAnalParam.PPIDCnt; i++)
                {
                    pAnalParam.SVIDs[i].SVID = new string[pAnalParam.SVIDCnt];
                    pAnalParam.SVIDs[i].SVIDParam = new string[pAnalParam.SVIDCnt];
                    // PPID 0 is named Default and reads sub-item 1. Each PPID i from 1 up takes
                    // its header and its values from column 2 + i. So with 3 PPIDs, columns 1, 3
                    // and 4 are read and column 2 is not.
                    if (i == 0) pAnalParam.SVIDs[0].PPID_Name = "Default";
                    else pAnalParam.SVIDs[i].PPID_Name = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Columns[2 + i].Text;
                    for (int j = 0; j < pAnalParam.SVIDCnt; j++)
                    {
                        // Every PPID gets the same SVID names, taken from sub-item 0 of each row.
                        pAnalParam.SVIDs[i].SVID[j] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[j].SubItems[0].Text;
                        if (i == 0) pAnalParam.SVIDs[i].SVIDParam[j] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[j].SubItems[1].Text;
                        else pAnalParam.SVIDs[i].SVIDParam[j] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[j].SubItems[2 + i].Text;
                    }
                }
            }
            else
            {
                // With no table or an empty one, both counts are zero and SVIDs is an empty array
                // rather than null.
                pAnalParam.PPIDCnt = 0;
                pAnalParam.SVIDCnt = 0;
                pAnalParam.SVIDs = new structSVIDS[0];
            }
        #endregion
        }
    }
}
