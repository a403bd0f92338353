/*
 * Prepares one channel's spectrum in place in genDataArray. DarkCorrection keeps a raw copy,
 * subtracts the stored dark spectrum when dark correction is on or the graph is in color mode, and
 * optionally adds a fixed offset. SignalPreProcessing then reads only genDataArray and, in a fixed
 * order, applies nonlinearity correction through the USB device, FFT filtering, Savitzky-Golay
 * smoothing, a boxcar average and irradiance scaling, each switched by a flag in
 * MDIMainFrm.m_properties for CurrentCh. setSVID separately copies the channel's SVID/PPID list
 * view into pAnalParam.
 */
using System;

using NationalInstruments.Analysis.Math;

namespace ValteVio
{
    public partial class DataProcessing
    {
        public void DarkCorrection()
        {
            // BlockCopy counts bytes, so each offset and length is 8 times a double count.
            // RpixelNum real pixels are copied, skipping the dummyPixel leading entries, and land
            // at index 0 of RawdataArray, which therefore has no dummy slot.
            System.Buffer.BlockCopy(dDataArray, 8 * dummyPixel, RawdataArray, 0, 8 * RpixelNum);

            if (MDIMainFrm.m_properties[CurrentCh].stdarkCorrection == true && darkArray != null)
            {
                // Only indices from dummyPixel up to pixelNum are written, so the dummy entries of
                // genDataArray keep whatever they held before.
                for (int i = dummyPixel; i < pixelNum; i++)
                    genDataArray[i] = dDataArray[i] - darkArray[i];
            }
            else if (MDIMainFrm.m_properties[CurrentCh].stdarkCorrection == false && m_GraphMode == MDIMainFrm.GraphMode.ColorMode && darkArray != null)
            {
                for (int i = dummyPixel; i < pixelNum; i++)
                {
                    genDataArray[i] = dDataArray[i] - darkArray[i];
                }
            }
            else
            {
                // The same pixel range is copied unchanged and at the same offset, so genDataArray
                // keeps its dummy-pixel layout in every branch.
                System.Buffer.BlockCopy(dDataArray, 8 * dummyPixel, genDataArray, 8 * dummyPixel, 8 * RpixelNum);
            }

            if (MDIMainFrm.m_properties[CurrentCh].OffsetACorr == true)
            {
                // Unlike the dark subtraction, this loop starts at index 0, so the offset is also
                // added to the dummy entries.
                for (int i = 0; i < pixelNum; i++)
                    genDataArray[i] = genDataArray[i] + MDIMainFrm.m_properties[CurrentCh].OffsetVal;
            }
        }

        public void SignalPreProcessing()
        {
            //--------------------------------------------------------------------------------
            //++ NonLinearity
            //--------------------------------------------------------------------------------
            if (CurrentCh < 31 && MDIMainFrm.m_properties[CurrentCh].nonlinearity_use == true)
            {
                // The device call works on integers, so each value is cast toward zero, for
                // example 1234.7 becomes 1234, and fractions left by dark subtraction are dropped.
                int[] NLPixelArray = new int[pixelNum];
                int[] NLCorrectedPixelDataArray = new int[pixelNum];
                for (int i = 0; i < pixelNum; i++)
                {
                    NLPixelArray[i] = (int)genDataArray[i];
                }
                USBDev.NLCorrectionData(NLPixelArray, NLCorrectedPixelDataArray, (short)USBDevCh);
                for (int i = 0; i < pixelNum; i++)
                {
                    genDataArray[i] = NLCorrectedPixelDataArray[i];
                }

                NLPixelArray = null;
                NLCorrectedPixelDataArray = null;
            }

            //--------------------------------------------------------------------------------
            //++ FFT
            //--------------------------------------------------------------------------------
            if (MDIMainFrm.m_properties[CurrentCh].FFT_use)
            {
                // Both scratch buffers hold 4096 doubles, so RpixelNum above 4096 makes BlockCopy
                // throw. The filtered result overwrites the same real-pixel range it was read
                // from.
                double[] pixelArray = new double[4096];
                double[] dFFTOut = new double[4096];
                System.Buffer.BlockCopy(genDataArray, 8 * dummyPixel, pixelArray, 0, 8 * RpixelNum);
                m_SigProcessing.FFT(pixelArray, dFFTOut, RpixelNum, MDIMainFrm.m_properties[CurrentCh].FFT_Per);
                System.Buffer.BlockCopy(dFFTOut, 0, genDataArray, 8 * dummyPixel, 8 * RpixelNum);

                pixelArray = null;
                dFFTOut = null;
            }

            //--------------------------------------------------------------------------------
            //++ Sivitzky
            //--------------------------------------------------------------------------------
            if (MDIMainFrm.m_properties[CurrentCh].savitzky_use)
            {
                double[] pixelArray = new double[4096];
                double[] tempArray = new double[4096];
                // The window is symmetric, with savitzky_point taken on both sides of each pixel.
                int leftPoint = MDIMainFrm.m_properties[CurrentCh].savitzky_point;
                int rightPoint = MDIMainFrm.m_properties[CurrentCh].savitzky_point;
                System.Buffer.BlockCopy(genDataArray, 8 * dummyPixel, pixelArray, 0, 8 * RpixelNum);
                m_SigProcessing.SavitzkyGolayFilter(pixelArray, RpixelNum, leftPoint, rightPoint, MDIMainFrm.m_properties[CurrentCh].savitzky_order, tempArray);
                System.Buffer.BlockCopy(tempArray, 0, genDataArray, 8 * dummyPixel, 8 * RpixelNum);

                pixelArray = null;
                tempArray = null;
            }

            //--------------------------------------------------------------------------------
            //++ BoxCar
            //--------------------------------------------------------------------------------
            if (MDIMainFrm.m_properties[CurrentCh].Boxcar_use)
            {
                double[] pixelArray = new double[4096];

                // first_index is the half-width of the window. With Boxcar_Point 5 it is 2, so
                // pixel iCon averages iCon-2 through iCon+2. With 4 it is 1, and the window iCon-1
                // through iCon+2 leans right.
                int first_index = (MDIMainFrm.m_properties[CurrentCh].Boxcar_Point - 1) / 2;

                // Averaging reads this copy, so each average uses unsmoothed neighbours rather
                // than values already written back.
                System.Buffer.BlockCopy(genDataArray, 8 * dummyPixel, pixelArray, 0, 8 * RpixelNum);

                for (int iCon = 0; iCon < RpixelNum; iCon++)
                {
                    double TempResult = 0;

                    for (int i = 0; i < MDIMainFrm.m_properties[CurrentCh].Boxcar_Point; i++)
                    {
                        int t_pseudo_index = iCon - first_index + i;

                        // Positions off either end are replaced by the centre pixel. For example,
                        // iCon 0 with 5 points sums 3*p[0]+p[1]+p[2] and divides by 5.
                        if (t_pseudo_index >= 0 && t_pseudo_index < RpixelNum)
                            TempResult += pixelArray[t_pseudo_index];
                        else
                            TempResult += pixelArray[iCon];
                    }

                    genDataArray[dummyPixel + iCon] = TempResult / MDIMainFrm.m_properties[CurrentCh].Boxcar_Point;
                }

                pixelArray = null;
            }

            //--------------------------------------------------------------------------------
            //++ Irradiance
            //--------------------------------------------------------------------------------
            if (CurrentCh < 31 && MDIMainFrm.m_properties[CurrentCh].irradiance_use)
            {
                // Each real pixel is divided by the integration time and scaled by its own
                // IrradCal entry, which is indexed from the first real pixel.
                for (int i = 0; i < RpixelNum; i++)
                    genDataArray[i + dummyPixel] = genDataArray[i + dummyPixel] / MDIMainFrm.m_properties[CurrentCh].IntegrationTime * DeviceInit.m_CurrentData[CurrentCh].IrradCal[i];
            }
        }

        /// <summary>
        /// SVID와 PPID의 데이터를 AnalysisParameter에 Setting하는 과정
        /// </summary>
        public void setSVID()
        {
            if (MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData != null
                 && MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items.Count > 0)
            {
                // The column count comes from the first row. Column 0 holds the SVID, column 1 the
                // default parameter, and columns 3 onward one per further PPID. Column 2 is never
                // read, hence the minus 2.
                pAnalParam.PPIDCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[0].SubItems.Count - 2;
                pAnalParam.SVIDCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items.Count;
                pAnalParam.SVIDs = new structSVIDS[pAnalParam.PPIDCnt];
                for (int j = 0; j < pAnalParam.PPIDCnt; j++)
                {
                    pAnalParam.SVIDs[j].SVID = new string[pAnalParam.SVIDCnt];
                    pAnalParam.SVIDs[j].SVIDParam = new string[pAnalParam.SVIDCnt];

                    // The first PPID is always named "Default" and takes its parameters from
                    // column 1. PPID j from 1 on takes both its name and its values from column
                    // 2+j.
                    if (j == 0)
                        pAnalParam.SVIDs[0].PPID_Name = "Default";
                    else
                        pAnalParam.SVIDs[j].PPID_Name = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Columns[2 + j].Text;

                    for (int i = 0; i < pAnalParam.SVIDCnt; i++)
                    {
                        pAnalParam.SVIDs[j].SVID[i] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[i].SubItems[0].Text;

                        if (j == 0)
                            pAnalParam.SVIDs[j].SVIDParam[i] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[i].SubItems[1].Text;
                        else
                            pAnalParam.SVIDs[j].SVIDParam[i] = MDIMainFrm.m_deviceAnalList[CurrentCh].SVIDData.Items[i].SubItems[2 + j].Text;
                    }
                }
            }
            else
            {
                // A missing or empty table gives zero counts and an empty array, not null, so
                // callers can loop over SVIDs without a null check.
                pAnalParam.PPIDCnt = 0;
                pAnalParam.SVIDCnt = 0;
                pAnalParam.SVIDs = new structSVIDS[0];
            }
        }
    }
}
