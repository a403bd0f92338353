/*
 * Handles the measurement-mode tabs, peak finding, CSV import and run-status display of the Data
 * form for the current channel (CurrentCh). FindPeak runs the peak search on the plotted Y data,
 * marks each peak on the spectra or Raman graph and lists it in the peak list window. The tab
 * handler moves the shared TRAbsGraph between panels. It enters Color, TR or Abs only when the
 * needed dark and reference spectra exist, and otherwise falls back to the tab matching the
 * current graph mode. The TS_ mode buttons drive it by changing the selected tab index. Import
 * turns the "[Data]" section of CSV files into plots kept in the DataProcessing load lists, and a
 * timer tick shows progress and timing while acquisition runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using MySql;
using MySql.Data;
using NationalInstruments.UI.WindowsForms;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Thorlabs.TSI.TLCameraInterfaces;
using Thorlabs.TSI.ImageData;
using static ValteVio.DataProcessing;

namespace ValteVio
{
	public partial class Data : XtraForm
	{
		/// <summary>
		/// Detects peaks in the current channel's plotted data and rebuilds the peak markers and
		/// the peak list. Only Spectra and Raman UI modes have a target graph; in any other mode it
		/// returns before detection, leaving markers and list as they were.
		/// </summary>
		public void FindPeak()
		{
			ScatterGraph graph = null;
			if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra) 
			{	
				graph = this.SpectraGraph;
				// The peak list's column headers are renamed per mode so that columns 1 and 2
				// match what the loop below writes: pixel and wavelength for spectra, wavenumber
				// and Raman shift for Raman.
				m_FindPeakList.PeakView.Columns[1].Text = "Pixel";	
				m_FindPeakList.PeakView.Columns[2].Text = "WaveLength(nm)";
			}
			else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) 
			{
				graph = this.RamanGraph;
				m_FindPeakList.PeakView.Columns[1].Text = "Wavenumber(1/cm)";	
				m_FindPeakList.PeakView.Columns[2].Text = "Raman Shift(1/cm)";
			}
			if (graph == null) return;

			Thread.Sleep(100);
			int lNumOfPeaks = 0;
			// FindPeakData fills this new list and reports the count through lNumOfPeaks. It uses
			// the wavelength table and the plot Y array with the channel's peak method, threshold
			// and noise multiplier. The loop reads only the first lNumOfPeaks entries.
			m_PEAKDATA = new List<FindPeakList.PEAKDATA>();
			pDataProcessing.m_SigProcessing.FindPeakData(m_PEAKDATA, DeviceInit.m_CurrentData[CurrentCh].WLTable, pDataProcessing.plotYArray, MDIMainFrm.m_properties[CurrentCh].pPeakMethod, 65535, MDIMainFrm.m_properties[CurrentCh].Threshold, MDIMainFrm.m_properties[CurrentCh].NoiseMultiplier, ref lNumOfPeaks);
				
			// Old markers are removed from the graph and a fresh lPeakAnnotation list is started,
			// so each run shows only the peaks from this detection.
			graph.Annotations.Clear();
			lPeakAnnotation = new List<XYPointAnnotation>();
			// n counts peaks actually shown, while i counts detected peaks. They differ once a
			// Raman peak is skipped, so numbering in captions, tooltips and list rows uses n.
			int n = 0;
			for (int i = 0; i < lNumOfPeaks; i++)
			{
				XYPointAnnotation pointAnnotation = new XYPointAnnotation();
				if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra)
				{
					// The marker X must match the spectra axis units. Wavelength mode uses nm
					// directly, Wavenumber mode converts nm to 1/cm as 1e7/nm (500 nm gives
					// 20000), and any other view mode uses the pixel position x.
					if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength) pointAnnotation.XPosition = m_PEAKDATA[i].peakWL;
					else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber) pointAnnotation.XPosition = 10000000 / m_PEAKDATA[i].peakWL;
					else pointAnnotation.XPosition = m_PEAKDATA[i].x;
				}
				else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
				{
					// Raman shift in 1/cm is the laser wavenumber minus the peak wavenumber. With
					// a 785 nm laser and a peak at 830 nm this is 12738.9 - 12048.2 = 690.7. A
					// peak at 780 nm gives about -81.6 and is skipped, so it gets neither a marker
					// nor a list row.
					pointAnnotation.XPosition = (10000000 / MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL) - (10000000 / m_PEAKDATA[i].peakWL);
					if (pointAnnotation.XPosition < 0) continue;
				}
				pointAnnotation.ShapeStyle = ShapeStyle.Rectangle;
				pointAnnotation.ShapeFillColor = Color.Black;
				pointAnnotation.ArrowVisible = false;
				pointAnnotation.ArrowColor = Color.Black;
				pointAnnotation.ShapeSize = new Size(7, 7);
				pointAnnotation.ArrowHeadStyle = ArrowStyle.EmptyTriangle;
				pointAnnotation.CaptionForeColor = Color.Black;
				// The caption is drawn rotated 90 degrees and shifted by the given offsets from
				// the marker.
				pointAnnotation.CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -10, -70);
				pointAnnotation.CaptionAngle = 90;
				pointAnnotation.CaptionFont = new Font("맑은 고딕", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
				pointAnnotation.ToolTipMode = AnnotationToolTipMode.LineAtMouse;
				if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra) 
				{
					// Markers must be bound to the same axes as the graph they are added to:
					// xAxis1/yAxis1 on SpectraGraph, RmxAxis/RmyAxis on RamanGraph.
					pointAnnotation.XAxis = this.xAxis1;
					pointAnnotation.YAxis = this.yAxis1;
				}
				else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) 
				{
					pointAnnotation.XAxis = this.RmxAxis;
					pointAnnotation.YAxis = this.RmyAxis;
				}
				pointAnnotation.YPosition = m_PEAKDATA[i].y;
				// The tooltip always shows pixel, wavelength, intensity and FWHM in nm, whatever
				// the mode. FWHM keeps 3 decimals here but only 1 in the list row.
				pointAnnotation.ToolTip = "Peak No." + (n + 1) + "\nPixel          : " + Math.Round(m_PEAKDATA[i].x) + "\nWavelength : " + Math.Round(m_PEAKDATA[i].peakWL, 1).ToString("F1")   + "\nIntensity     : " + m_PEAKDATA[i].y + "\nFWHM        : " + Math.Round(m_PEAKDATA[i].FWHM, 3).ToString("F3") + "nm";
				pointAnnotation.ShapeVisible = true;
				pointAnnotation.Visible = true;
				lPeakAnnotation.Add(pointAnnotation);
				graph.Annotations.Add(pointAnnotation);

				ListViewItem li = new ListViewItem();
				li.Text = (n + 1).ToString();
				if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra)
				{
					// Spectra captions show the peak wavelength to 2 decimals, and the list row
					// holds pixel and wavelength rounded to 1 decimal.
					pointAnnotation.Caption = string.Format("({0}) {1}", n + 1, m_PEAKDATA[i].peakWL.ToString("F2"));
					li.SubItems.Add(Math.Round(m_PEAKDATA[i].x, 1).ToString("F1"));//pixel
					li.SubItems.Add(Math.Round(m_PEAKDATA[i].peakWL, 1).ToString("F1"));//파장
				}
				else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
				{
					// Raman rows show the peak's absolute wavenumber (1e7/nm) and its Raman shift
					// from the laser line, computed the same way as the marker position above.
					double pWaveNumber = 10000000 / m_PEAKDATA[i].peakWL;
					double RamanShift = (10000000 / MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL) - (10000000 / m_PEAKDATA[i].peakWL);
					pointAnnotation.Caption = string.Format("({0}) {1}", n + 1, Math.Round(RamanShift, 1));
					li.SubItems.Add(Math.Round(pWaveNumber, 1).ToString("F1"));//wave number
					li.SubItems.Add(Math.Round(RamanShift, 1).ToString("F1"));//Raman Shift
				}
				li.SubItems.Add(Math.Round(m_PEAKDATA[i].FWHM, 1).ToString("F1"));//FWHM
				li.SubItems.Add(m_PEAKDATA[i].y.ToString("F1"));//세기
				// The number cell alternates colour by the detected index i, not the shown count
				// n, so skipped Raman peaks can make neighbouring rows share a colour.
				if ((i % 2) == 0) li.SubItems[0].ForeColor = Color.Brown;
				else li.SubItems[0].ForeColor = Color.DarkSlateBlue;

				if (m_FindPeakList != null)
				{
					// Earlier rows are cleared only when the first shown peak is added. A run that
					// shows no peaks leaves the previous rows in place.
					if(n == 0)m_FindPeakList.PeakView.Items.Clear(); // 20170713 피크 파인드 이전데이터 삭제
					m_FindPeakList.PeakView.Items.Add(li);
				}
				n++;
			}
		}

		/// <summary>
		/// Applies the stored line colour of the given channel's properties to the live plot
		/// RealPlot.
		/// </summary>
		public void changeLineColor(int ChannelNum)
		{
			RealPlot.LineColor = MDIMainFrm.m_properties[ChannelNum].linecolor;
		}

		private void btSMSetup_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// SelDevIndex is set to this form's channel before the properties window reloads its
			// device properties and analysis list for that index.
			MDIMainFrm.m_PropertiesWindow.Show();
			MDIMainFrm.SelDevIndex = CurrentCh;
			MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);			
		}

		/// <summary>
		/// Tab별로 graph add로 구현함.
		/// </summary>
		private void SelectModeTab_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
		{		
			// isTabChanged records whether the requested tab was actually entered. When it stays
			// false, the end of this handler reselects the tab that matches the current graph
			// mode.
			bool isTabChanged = false;
			if (e.NewValue == null) return;

			if (e.NewValue.Name == "TabScope")
			{
				// TRAbsGraph is a single control moved between panels: into the split panel's
				// lower half for Scope, or into the TR or Abs tab panel.
				GraphSplitPanel.Panel2.Controls.Add(TRAbsGraph);
				
				pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ScopeMode;
				// In split view the lower graph shows transmittance (-10..110 %) or absorbance
				// (-1..5). The axis is reset unless the previous tab was the matching TR or Abs
				// tab.
				if (pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitTRMode && e.OldValue.Name != "TabTR")
				{
					yAxis3.Caption = "Transmittance(%)";
					yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
					yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
				}
				else if (pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitAbsMode && e.OldValue.Name != "TabAbs")
				{
					yAxis3.Caption = "Absorbance(a.u.)";
					yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
					yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
				}
				bool ViewTrend = MDIMainFrm.m_properties[CurrentCh].bviewTrend;
				isTabChanged = true;
			}
			else if (e.NewValue.Name == "TabColor")
			{
				bool isRefCheck = false;
				// Illumination colour measurement needs only a dark spectrum. Other colour targets
				// need both dark and reference before the colour controls are docked into the tab
				// and ColorMode is set.
				if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination)
				{
					isRefCheck = pDataProcessing.stDark;
				}
				else isRefCheck = pDataProcessing.stDark && pDataProcessing.stRef;
				if (isRefCheck)
				{
					TabColorSpectraPanel.Controls.Add(pDataProcessing.spColorCtl);
					tabColorValuePanel.Controls.Add(pDataProcessing.spColorResultCtl);
					pDataProcessing.spColorCtl.Dock = DockStyle.Fill;
					pDataProcessing.spColorResultCtl.Dock = DockStyle.Fill;

					pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.ColorMode;
					isTabChanged = true;
				}
				else
				{
					// The tab is not entered. The warning is shown and isTabChanged stays false,
					// so the previous mode's tab is restored below.
					warningBox.Text = "<b>Message</b><br/>" + " Dark or Reference is not measured.";
					warningBox.Visible = true;
				}
			}
			else if (e.NewValue.Name == "TabTR")
			{
				try
				{
					// Transmittance needs both dark and reference. The caption is always set, but
					// the -10..110 range is applied only when split TR view is not already using
					// it.
					if (pDataProcessing.stDark && pDataProcessing.stRef)
					{
						TabTRPanel.Controls.Add(TRAbsGraph);
						yAxis3.Caption = "Transmittance(%)";
						pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.TRMode;
						if (pDataProcessing.m_SplitViewMode != DataProcessing.SplitViewMode.SplitTRMode)
						{
							yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
							yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
						}					
						isTabChanged = true;
					}
					else
					{
						warningBox.Text = "<b>Message</b><br/>" + " Dark or reference is not measured.";
						warningBox.Visible = true;
					}
				}
				catch { }
			}
			else if (e.NewValue.Name == "TabAbs")
			{
				try
				{
					// Absorbance likewise needs dark and reference, and applies the -1..5 range
					// only outside split Abs view.
					if (pDataProcessing.stDark && pDataProcessing.stRef)
					{
						TabABSPanel.Controls.Add(TRAbsGraph);
						yAxis3.Caption = "Absorbance(a.u.)";
						pDataProcessing.m_GraphMode = MDIMainFrm.GraphMode.AbsMode;
						if (pDataProcessing.m_SplitViewMode != DataProcessing.SplitViewMode.SplitAbsMode)
						{
							yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
							yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
						}						
						isTabChanged = true;
					}
					else
					{
						warningBox.Text = "<b>Message</b><br/>" + " Dark or reference is not measured.";
						warningBox.Visible = true;
					}
				}
				catch { }
			}
			else if (e.NewValue.Name == "TabRaman") isTabChanged = true;

			// Falls back to the tab for the current graph mode when the requested tab was refused
			// or has no branch above. The four checks test mutually exclusive modes, so at most
			// one tab is set.
			if(isTabChanged == false && pDataProcessing != null)
			{
				if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode)	SelectModeTab.SelectedTab = TabScope;
				else if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ColorMode)	SelectModeTab.SelectedTab = TabColor;
				if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode)	SelectModeTab.SelectedTab = TabTR;
				if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode) SelectModeTab.SelectedTab = TabAbs;
			}
		}
		private void btMode_ButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{			
		}
		private void TS_Scope_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // Each mode button sets its icon on btMode, records the requested mode in
            // m_NextViewMode and changes SelectModeTab's index (0 Scope, 1 Color, 2 TR, 3 Abs).
            // Scope also collapses the split panel.
            btMode.Glyph = global::ValteVio.Properties.Resources.scope_48;
			pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.ScopeMode;
			GraphSplitPanel.Collapsed = true;
			SelectModeTab.SelectedTabIndex = 0;
		}
		private void TS_Color_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            btMode.Glyph = global::ValteVio.Properties.Resources.color_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.ColorMode;
			SelectModeTab.SelectedTabIndex = 1;
		}
		private void TS_TR_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            btMode.Glyph = global::ValteVio.Properties.Resources.TR_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.TRMode;
			SelectModeTab.SelectedTabIndex = 2;
		}

		private void TS_Abs_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            btMode.Glyph = global::ValteVio.Properties.Resources.abs_48;
            pDataProcessing.m_NextViewMode = MDIMainFrm.GraphMode.AbsMode;
			SelectModeTab.SelectedTabIndex = 3;
		}

		/// <summary>
		/// Imports one or more CSV files as overlay plots. Each file's "[Data]" section becomes a
		/// Raman plot or a spectra plot, the latter with a TR/Abs companion plot when the section
		/// header names transmittance or absorbance.
		/// </summary>
		private void bImport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MDIMainFrm.LoadDataPlot LoadDataPlot = new MDIMainFrm.LoadDataPlot();
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string strLine;
			string[] lineArray;
			int iLine=0;
			int iStart = 0;
			openFileDialog1.Title = "Load Data";
			openFileDialog1.InitialDirectory = MDIMainFrm.startupPath + @"\Data";
			openFileDialog1.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";
			openFileDialog1.Multiselect = true;		
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)//OK Pressed
			{
				foreach (String file in openFileDialog1.FileNames)
				{
					bool isDataMarker = false;
					bool isAlreadyCheck = false;
					try
					{
						// Opening with FileShare.None fails with IOException while another process
						// holds the file. That case shows a message and returns, so files after it
						// in the selection are not imported.
						System.IO.FileStream fs = new System.IO.FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None);
						fs.Close();
						// A file whose full path is already in the spectra or Raman load list is
						// skipped with a message rather than loaded twice.
						foreach (var fData in pDataProcessing.LoadDataPlot)
						{
							if (file == fData.FileName)
							{
								MessageBox.Show(ValteVio.Properties.Resources.alreadFile, openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								isAlreadyCheck = true;
								break;
							}
						}
						foreach (var fData in pDataProcessing.LoadRamanDataPlot)
						{
							if (file == fData.FileName)
							{
								MessageBox.Show(ValteVio.Properties.Resources.alreadFile, openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								isAlreadyCheck = true;
								break;
							}
						}
					}
					catch (IOException)
					{
						MessageBox.Show(ValteVio.Properties.Resources.usingFile, openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					if (isAlreadyCheck)
					{
						continue;
					}
					
					if (file != null)//not null
					{
						System.IO.StreamReader sr = new System.IO.StreamReader(file);
						bool isTR = false;
						bool isRaman = false;
						// Fresh lists are allocated per file before parsing, so the wavelength,
						// data and TR/Abs values of one file do not mix with another's.
						LoadDataPlot.Wavelenth = new List<double>();
						LoadDataPlot.DataArray = new List<double>();
						LoadDataPlot.TRAbsDataArray = new List<double>();
						try
						{
						while (!sr.EndOfStream)
						{
							iLine++;
							strLine = sr.ReadLine();
							// Lines up to and including "[Data]" are header. iStart keeps being
							// moved to the line after the current one, so once the marker is found
							// it points at the column-header line.
							if (!isDataMarker)
							{
								isDataMarker = strLine.Contains("[Data]");
								iStart = iLine + 1;
							}
							if (!isRaman && !isDataMarker)
							{
								// "Raman Shift" anywhere in the header, before the "[Data]"
								// marker, makes the whole file a Raman import.
								isRaman = strLine.Contains("Raman Shift");
							}
							if (!isTR)
							{
								if (iStart == iLine)// 헤더 다음줄에
								{ 
									// The column-header line right after "[Data]" marks a
									// three-column TR/Abs file when it contains "Transmision" or
									// "Absorbance".
									if (strLine.Contains("Transmision") || strLine.Contains("Absorbance")) isTR = true;
								} 
							}

							// Only lines after the column header are data rows, and values are
							// taken from the end of each comma-split row.
							if (isDataMarker && iLine > iStart)
							{
								if (strLine.Contains("[Color Data]"))
								{
									// A "[Color Data]" section ends the data rows. iLine is
									// stepped back so that line is not counted in the row count
									// below.
									iLine--;
									break;//미래에 추가될 데이터 영역 하단에 있을 경우 확장 가능
								}

								lineArray = strLine.Split(',');
								if (isRaman == false)
								{
									if (isTR == false)
									{
										// Plain spectra rows take the last two columns as
										// wavelength and intensity. TR/Abs rows take the last
										// three as wavelength, intensity and TR/Abs value.
										LoadDataPlot.Wavelenth.Add(double.Parse(lineArray[lineArray.Length - 2].ToString()));
										LoadDataPlot.DataArray.Add(double.Parse(lineArray[lineArray.Length - 1].ToString()));
									}
									else
									{
										LoadDataPlot.Wavelenth.Add(double.Parse(lineArray[lineArray.Length - 3].ToString()));
										LoadDataPlot.DataArray.Add(double.Parse(lineArray[lineArray.Length - 2].ToString()));
										LoadDataPlot.TRAbsDataArray.Add(double.Parse(lineArray[lineArray.Length - 1].ToString()));
									}
								}
								else
								{
									LoadDataPlot.Wavelenth.Add(double.Parse(lineArray[lineArray.Length - 2].ToString()));
									LoadDataPlot.DataArray.Add(double.Parse(lineArray[lineArray.Length - 1].ToString()));
								}
							}
						}
						}
						catch (Exception ex) when (ex is FormatException || ex is OverflowException)
						{
							sr.Close();
							MessageBox.Show("The selected file could not be loaded.", openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							continue;
						}
						sr.Close();
						importLen = iLine - iStart;
						// A file without a "[Data]" marker is not added and gets the load-failure
						// message instead.
						if (isDataMarker)
						{
							Random rand = new Random();
							LoadDataPlot.FileName = file;
							LoadDataPlot.LoadPlot = new ScatterPlot();
							LoadDataPlot.LoadAbsPlot = null;

							// Each import gets a random opaque colour, each channel in 0..254, and
							// UserColor precedence so that colour is kept.
							LoadDataPlot.LoadPlot.LineColor = System.Drawing.Color.FromArgb((int)(255), (int)rand.Next(0, 255), (int)rand.Next(0, 255), (int)rand.Next(0, 255));//Plot Color
							LoadDataPlot.LoadPlot.LineColorPrecedence = ColorPrecedence.UserColor;
							LoadDataPlot.Len = importLen;
							if (isRaman)
							{
								LoadDataPlot.LoadPlot.XAxis = this.RmxAxis;
								LoadDataPlot.LoadPlot.YAxis = this.RmyAxis;
								// Raman imports are stored in LoadRamanDataPlot, drawn on
								// RamanGraph with the parsed points, given a legend entry named
								// after the file, and the Raman tab is shown.
								pDataProcessing.LoadRamanDataPlot.Add(LoadDataPlot); //import file graph reload 가능				
								RamanGraph.Plots.Add(LoadDataPlot.LoadPlot);
								LoadDataPlot.LoadPlot.PlotXY(LoadDataPlot.Wavelenth.ToArray(), LoadDataPlot.DataArray.ToArray(), 0, importLen);
								CreateLegend("Raman", file, file.Split('\\').Last(), LoadDataPlot.LoadPlot.LineColor, true, true);								
								SelectModeTab.SelectedTab = TabRaman;

							}
							else
							{
								LoadDataPlot.LoadPlot.XAxis = this.xAxis1;
								LoadDataPlot.LoadPlot.YAxis = this.yAxis1;

								// TR/Abs files get a second plot on xAxis3/yAxis3 in the same
								// colour, so both traces of one file match in the legend colour.
								if (isRaman == false && isTR == true)
								{
									LoadDataPlot.LoadAbsPlot = new ScatterPlot();

									LoadDataPlot.LoadAbsPlot.XAxis = this.xAxis3;
									LoadDataPlot.LoadAbsPlot.YAxis = this.yAxis3;
									LoadDataPlot.LoadAbsPlot.LineColor = LoadDataPlot.LoadPlot.LineColor;
									LoadDataPlot.LoadAbsPlot.LineColorPrecedence = LoadDataPlot.LoadPlot.LineColorPrecedence;
								}
						
								// Spectra imports are stored in LoadDataPlot and their plots are
								// added to the graphs without data here.
								pDataProcessing.LoadDataPlot.Add(LoadDataPlot); //import file graph reload 가능				
								SpectraGraph.Plots.Add(LoadDataPlot.LoadPlot);
								if (isTR == true)
								{
									TRAbsGraph.Plots.Add(LoadDataPlot.LoadAbsPlot);
								}
							
								// In Scope, TR or Abs mode bDisplayImport is set and changeXrange
								// is called for the current channel. ColorMode does nothing extra.
								if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode || pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode || pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode)
								{
									bDisplayImport = true;
									changeXrange(CurrentCh);
								}
								else if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ColorMode)
								{
								}
						
								CreateLegend("Spectro", file, file.Split('\\').Last(), LoadDataPlot.LoadPlot.LineColor, true, true);
								SelectModeTab.SelectedTab = TabScope;
							}
						}
						else MessageBox.Show("The selected file could not be loaded.", openFileDialog1.FileName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				openFileDialog1.Dispose();			
			}
		}

		private void bExport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // Export is delegated entirely to the DataProcessing save dialog.
            pDataProcessing.OpenSaveDataDlg();
		}

        /// <summary>
        /// Timer tick that updates the progress bar and the timing caption while data acquisition
        /// runs. It does nothing in simulation mode or when no acquisition is active.
        /// </summary>
        private void RunState_Tick(object sender, EventArgs e)
		{
            if (pDataProcessing.stGetData)
			{
				if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
				{
					if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
					{
						int autoAvg = MDIMainFrm.m_properties[CurrentCh].TimeAverage;
						// Detector progress counts scans done against pixelNum times the
						// time-average count. With pixelNum 512, average 4, MonoAvgCnt 1 and
						// MonoNScan 255 this gives 100*768/2048, about 37.
						barprogressRun.EditValue = (100 * (pDataProcessing.MonoNScan + 1 + (pDataProcessing.pixelNum * pDataProcessing.MonoAvgCnt)) / (pDataProcessing.pixelNum * autoAvg));
					}
					else
					{
						// Acquisitions shorter than 100 ms are shown as 0 until 5 ms have passed
						// and then as 100. Longer ones show elapsed over expected time, e.g. 250
						// of 1000 ms gives 25.
						if (processTtime < 100)
	                    {
	                        if (pDataProcessing.Acqsw.ElapsedMilliseconds < 5)  barprogressRun.EditValue = 0;
	                        else barprogressRun.EditValue = 100;
	                    }
						else barprogressRun.EditValue = (int)((double)((double)pDataProcessing.Acqsw.ElapsedMilliseconds / (double)processTtime) * 100);
					}
											
					if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.AcqType)
	                {
	                    // Every tick appends the latest acquisition time, so min, max and average
	                    // cover all ticks recorded in ActTimeList.
	                    pDataProcessing.ActTimeList.Add(pDataProcessing.AcqTime);
	                    String MeasurementTime = pDataProcessing.AcqTime.ToString("F0") + "ms" + " " +
	                                                    "Min:" + pDataProcessing.ActTimeList.ToArray().Min().ToString("F0") + "ms"  + " " +
	                                                    "Max:" + pDataProcessing.ActTimeList.ToArray().Max().ToString("F0") + "ms" + " " +
	                                                    "Avg:" + pDataProcessing.ActTimeList.ToArray().Average().ToString("F1") + "ms";
	                    strbarTime.Caption = "Acq:" + MeasurementTime;								
					}
					else if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.ProcType)
					{         
	                    // Processing time is shown in ms below 1000, otherwise in seconds to one
	                    // decimal, so 1530 ms shows as 1.5sec.
	                    String ProcessingTime = pDataProcessing.ProcTime < 1000 ? 
	                                            pDataProcessing.ProcTime.ToString("F1") + "ms" :
	                                            (pDataProcessing.ProcTime / 1000).ToString("F1") + "sec";
	                    strbarTime.Caption = "Proc:" + ProcessingTime;
					}
				}
			}
		}

		/// <summary>
		/// Lets any thread update the progress state. Off the UI thread the call is posted with
		/// BeginInvoke and returns without waiting; on the UI thread ProgressState runs directly.
		/// </summary>
		public void InvokeProgressState(MDIMainFrm.EnumProgressState Value)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ProgressDelegate(ProgressState), new object[] { Value });
			}
			else ProgressState(Value);

		}
	}
}
