/*
 * Runs a linearity test on one spectrometer. The constructor binds to the selected device's data
 * and stops its background thread. The Measure handler then steps through a list or a range of
 * integration times, reads the device at each one, keeps uncorrected and corrected copies of the
 * pixel arrays, and plots one dark-subtracted spectrum per step. The Result handler takes the
 * pixel under the cursor, fits intensity against integration time for both copies with
 * FittingLinear, and shows the figures on the second tab. All handlers share IntensityCount and
 * the per-step arrays, so Result and the saved file reflect only the most recent Measure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace ValteVio.SP_manager
{
	/// <summary>
	/// Dialog that measures spectra over several integration times on the selected device,
	/// optionally saves them, and reports linearity at the cursor wavelength.
	/// </summary>
	public class LinearTest_NLC : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Integration time list bound to the grid. Sq_No is its primary key and runs 1..n, and the
		/// measure, result and save code look rows up by it.
		/// </summary>
		public DataTable IntTable;

		/// <summary>
		/// One plot per step of the last run; dataSave reads the plotted points back from these
		/// plots for the file.
		/// </summary>
		public NationalInstruments.UI.ScatterPlot[] scatterplotData;

		/// <summary>
		/// Indexed [step][pixel]: RpixelNum values per step, copied from dDataArray starting at
		/// dummyPixel.
		/// </summary>
		public double[][] unCorrectedData;

		/// <summary>
		/// Same layout as unCorrectedData, but copied from genDataArray.
		/// </summary>
		public double[][] CorrectedData;

		/// <summary>
		/// Integration time in ms of the current step; after a run it holds the last step's time,
		/// which goes to the status bar.
		/// </summary>
		public double inttime;

		/// <summary>
		/// Fixed once in the constructor; every read, buffer and pixel count in this dialog comes
		/// through it.
		/// </summary>
		public Data m_ParentData;

		/// <summary>
		/// Zero until the first Measure. bResult_Click returns early on zero, and dataSave may
		/// recompute it.
		/// </summary>
		public int IntensityCount;

		public ScatterGraph scatterGraph1;

		private ScatterPlot scatterPlot1;

		public XAxis xAxis1;

		private YAxis yAxis1;

		public ScatterPlot darkPlot;

		private DataGridView SqIntTimeTable;

		private DevComponents.DotNetBar.ButtonX TestStart;

		private DevComponents.DotNetBar.ButtonX intAdd;

		private DevComponents.DotNetBar.ButtonX intDel;

		private ProgressBar Linear_progressBar;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		/// <summary>
		/// Its X position selects the pixel that bResult_Click evaluates.
		/// </summary>
		private XYCursor xyCursor1;

		/// <summary>
		/// Intensity versus integration time, uncorrected and corrected
		/// </summary>
		public ScatterGraph LinearityGraph;

		private DevComponents.DotNetBar.ButtonX bResult;

		private ScatterPlot UncorrectedPlot;

		public XAxis xAxis2;

		private YAxis yAxis2;

		private ScatterPlot CorrectedPlot;

		private Legend legend1;

		private LegendItem legendItem1;

		private LegendItem legendItem2;

		private TextBox strAfterCorrection;

		private TextBox strBeforCorrection;

		private GroupBox groupBox3;

		private Label label3;

		private TextBox strIntercept_corrected;

		private TextBox strIntercetp_uncorrected;

		private TextBox strLinearity_measured;

		private Label label2;

		private Label label6;

		private Label label5;

		private Label label4;

		/// <summary>
		/// Selects list mode; the CheckedChanged handlers keep it the opposite of check_IntRange.
		/// </summary>
		private CheckBox check_IntList;

		private NumericUpDown IntTStart;

		private CheckBox checkDark;

		private CheckBox checkSave;

		private CheckBox check_IntRange;

		private Label label8;

		private Label label7;

		private Label label1;

		private NumericUpDown IntTEnd;

		private NumericUpDown IntTInterval;

		private IContainer components = null;

		public LinearTest_NLC()
		{
			// connect with the current devices // 현재 연결되어 있는 devices에 연결
			this.m_ParentData = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex];
			// InitializeComponent must run before InitGraph and initIntTable, because both touch
			// controls it creates.
			this.InitializeComponent();
			this.InitGraph();
			this.initIntTable();
			if (this.m_ParentData.pDataProcessing.ThreadData != null)
			{
				// The background acquisition thread is stopped so that this dialog's reads are the
				// only ones driving the device.
				this.m_ParentData.pthstop();
			}
		}

		/// <summary>
		/// Fixed axis modes stop autoscaling, so the Y axis stays at 0..65535 counts until code
		/// changes it.
		/// </summary>
		private void InitGraph()
		{
			this.scatterGraph1.Caption = "LINEAR TEST";
			this.xAxis1.Mode = AxisMode.Fixed;
			this.yAxis1.Mode = AxisMode.Fixed;
			this.yAxis1.Caption = "Intensity";
			this.xAxis1.Caption = "Wavelength";
			this.yAxis1.Range = new Range(0.0, 65535.0);
			this.Linear_progressBar.Visible = false;
		}

		/// <summary>
		/// Creates ten default rows, 1000 ms through 10000 ms in 1000 ms steps, before binding the
		/// table to the grid.
		/// </summary>
		public void initIntTable()
		{
			this.IntTable = new DataTable("IntTable");
			// Sequence counting columns (Key) - definition //시퀀스 countting column(Key)-정의
			DataColumn column = new DataColumn("Sq_No", typeof(int));
			column.AllowDBNull = false;
			column.Unique = true;
			column.ReadOnly = true;
			this.IntTable.Columns.Add(column);
			this.IntTable.PrimaryKey = new DataColumn[]
			{
				column
			};
			// Add integration time column
			column = new DataColumn("IntegrationTime(ms)", typeof(int));
			column.AllowDBNull = false;
			column.Unique = false;
			column.ReadOnly = false;
			this.IntTable.Columns.Add(column);
			// Basic List Creation //기본 리스트 생성
			for (int i = 0; i < 10; i++)
			{
				DataRow dataRow = this.IntTable.NewRow();
				dataRow["Sq_No"] = i + 1;
				dataRow["IntegrationTime(ms)"] = (i + 1) * 1000;
				this.IntTable.Rows.Add(dataRow);
			}
			// Binding list to Grid // grid에 리스트 바인딩
			this.SqIntTimeTable.DataSource = this.IntTable;
			// Set grid columns // Grid column 설정
			// sequence counting column // 시퀀스 계수 column
			this.SqIntTimeTable.Columns[0].Width = 62;
			// intDel_Click uses the grid's row index as the table's row index, which holds only
			// while the grid stays unsorted.
			this.SqIntTimeTable.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SqIntTimeTable.Columns[0].DefaultCellStyle.ForeColor = Color.Brown;
			this.SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
			this.SqIntTimeTable.Columns[0].DefaultCellStyle.SelectionForeColor = Color.Brown;
			// IntegrationTime column // IntegrationTime column
			this.SqIntTimeTable.Columns[1].Width = 120;
			this.SqIntTimeTable.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SqIntTimeTable.Columns[1].DefaultCellStyle.ForeColor = Color.DarkOliveGreen;
			this.SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
			this.SqIntTimeTable.Columns[1].DefaultCellStyle.SelectionForeColor = Color.DarkOliveGreen;
		}

		/// <summary>
		/// Runs one reading per integration time, chosen either from the table or from the
		/// start/interval/end range, and plots each dark-corrected spectrum.
		/// </summary>
		private void TestStart_Click(object sender, EventArgs e)
		{
			// Only the list-mode check below can set this to false; range-mode times are not
			// tested against 10 ms here.
			bool validIntTime = true;

			// Selected Device // 선택된 Device
			if (m_ParentData == null)
			{
				MessageBox.Show("Device is not activation", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// This also removes the designer's scatterPlot1 and darkPlot, so the graph shows only
			// this run's spectra.
			scatterGraph1.Plots.Clear();

			// number of integration times to measure
			if(check_IntList.Checked)
			{
				IntensityCount = IntTable.Rows.Count;
			}
			else
			{
				// The count is computed in decimal and truncated by the int cast. For example,
				// start 10, end 200 and interval 10 give 19 + 1 = 20 steps, while end 205 also
				// gives 20 because the partial step is dropped.
				IntensityCount = (int)((IntTEnd.Value - IntTStart.Value) / IntTInterval.Value + 1);
			}

			// The arrays are reallocated on every run, so Result always works on the latest run's
			// data.
			scatterplotData = new ScatterPlot[IntensityCount];
			unCorrectedData = new double[IntensityCount][];
			CorrectedData = new double[IntensityCount][];

			// Start // 시작
			Linear_progressBar.Value = 0;
			Linear_progressBar.Visible = true;
			// bResult is not disabled here, so it stays clickable during a run.
			btnstate(false);

			// graph title & X axis caption
			scatterGraph1.Caption = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString();
			xAxis1.Caption = m_ParentData.xAxis1.Caption;

			DataRow dr;
			Random rnd;

			// every integration time in the list must be at least 10ms
			if (check_IntList.Checked)
			{
				for (int i = 0; i < IntensityCount; i++)
				{
					// Rows.Find relies on Sq_No running 1..n without gaps. intAdd_Click and
					// intDel_Click keep that numbering, so row i is found under key i + 1.
					dr = this.IntTable.Rows.Find((i + 1).ToString());
					// Any list entry under 10 ms cancels the whole run before the device is
					// touched.
					if (int.Parse(dr["IntegrationTime(ms)"].ToString()) < 10)
					{
						validIntTime = false;
					}
				}
			}

			// Measurement Start
			if (validIntTime)
			{
				// X axis range same as the main spectrum
				xAxis1.Range = m_ParentData.xAxis1.Range;
				// three reads per integration time plus the save steps
				Linear_progressBar.Maximum = IntensityCount * 3 + 10;
				Linear_progressBar.Step = 1;

				for (int i = 0; i < IntensityCount; i++)
				{
					// DoEvents keeps the form painting during the blocking reads. btnstate(false)
					// has already disabled the buttons so that a second run cannot start inside
					// it.
					Application.DoEvents();
					// The Random is used only to pick a line colour for this step's plot.
					rnd = new Random();

					scatterplotData[i] = new NationalInstruments.UI.ScatterPlot();
					unCorrectedData[i] = new double[m_ParentData.pDataProcessing.RpixelNum];
					CorrectedData[i] = new double[m_ParentData.pDataProcessing.RpixelNum];

					// integration time for this step
					if (check_IntList.Checked)
					{
						dr = this.IntTable.Rows.Find((i + 1).ToString());
						inttime = double.Parse(dr["IntegrationTime(ms)"].ToString());
					}
					else
					{
						// In range mode step i is start + interval × i. For example, start 10 and
						// interval 10 give 10, 20, …, and at i = 19 the time is 200.
						inttime = (double)(IntTStart.Value + IntTInterval.Value * i);
					}

					// Integration Time Setting
					MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = inttime;
					if (m_ParentData.pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
					{
						m_ParentData.pDataProcessing.USBDev.SetIntTime((short)MDIMainFrm.SelDevIndex);
					}
					else if (m_ParentData.pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
					{
						m_ParentData.pDataProcessing.updateSetupPayload();
						m_ParentData.pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
					}

					// A dark spectrum is read for every integration time, unless offset
					// auto-correction is on.
					if (!MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr)
					{
						// read dark spectrum
						m_ParentData.pDataProcessing.DarkRead = true;
						// The dark read follows the integration time change, so it is taken at
						// this step's time.
						m_ParentData.OnesReadData();
					}

					// read three times for this integration time
					MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = true;
					double[] dataArray2;
					// Only the buffers left by the last of the three reads are used below; the
					// earlier two are overwritten.
					for (int times = 0; times < 3; times++)
					{
						m_ParentData.OnesReadData();
						Linear_progressBar.Increment(1);
					}
					dataArray2 = new double[m_ParentData.pDataProcessing.RpixelNum];
					// dark corrected spectrum
					for (int j = 0; j < m_ParentData.pDataProcessing.RpixelNum; j++)
					{
						// The dark spectrum is subtracted pixel by pixel with the same dummyPixel
						// offset. This dark-corrected array is what gets plotted and later saved.
						dataArray2[j] = m_ParentData.pDataProcessing.dDataArray[j + m_ParentData.pDataProcessing.dummyPixel] - m_ParentData.pDataProcessing.darkArray[j + m_ParentData.pDataProcessing.dummyPixel];
					}

					// copy acquired data
					Buffer.BlockCopy(m_ParentData.pDataProcessing.dDataArray, m_ParentData.pDataProcessing.dummyPixel * sizeof(double), unCorrectedData[i], 0, m_ParentData.pDataProcessing.RpixelNum * sizeof(double));
					// BlockCopy offsets and counts are in bytes, hence sizeof(double). With
					// dummyPixel 10 the copy starts at byte 80, which is pixel 10.
					Buffer.BlockCopy(m_ParentData.pDataProcessing.genDataArray, m_ParentData.pDataProcessing.dummyPixel * sizeof(double), CorrectedData[i], 0, m_ParentData.pDataProcessing.RpixelNum * sizeof(double));

					// Add graph
					scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[]
					{
						scatterplotData[i]
					});
					scatterplotData[i].FillBase = NationalInstruments.UI.XYPlotFillBase.Bottom;
					// With a history capacity of 1, each plot keeps only the one PlotXY call
					// below.
					scatterplotData[i].HistoryCapacity = 1;
					scatterplotData[i].LineColor = Color.FromArgb(255, rnd.Next(0, 255), rnd.Next(0, 255), rnd.Next(0, 255));
					scatterplotData[i].LineStyle = LineStyle.Solid;
					scatterplotData[i].XAxis = xAxis1;
					scatterplotData[i].YAxis = yAxis1;
					scatterplotData[i].PlotXY(m_ParentData.pDataProcessing.plotXArray, dataArray2);
					scatterplotData[i].Visible = true;
				}

				// cursor at the middle of the wavelength range
				xyCursor1.Plot = scatterplotData[0];
				// The mean of plotXArray is the middle of the range only when the wavelength
				// spacing is even.
				xyCursor1.XPosition = m_ParentData.pDataProcessing.plotXArray.Average();
				xyCursor1.Visible = true;

				// Integration time status
				this.m_ParentData.barIntTimeStatus.Caption = this.inttime.ToString("F1") + "ms";
				// Mainform "IntTime" Update
				MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;

				// data save
				if(checkSave.Checked) 
				{ 
					 // dataSave adds 5 + 5 to the bar, matching the 10 extra reserved in Maximum.
					 // The else branch adds the same 10, so the bar fills either way.
					 dataSave();
				}
				else
				{
					Linear_progressBar.Increment(10);
				}

				// Measuremnet end action // 측정 종료 동작
				btnstate(true);
				Linear_progressBar.Visible = false;
			}
			else
			{
				btnstate(true);
				Linear_progressBar.Visible = false;
				MessageBox.Show("Please enter a value of more than 10ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Uses the pixel under the cursor to compare intensity against integration time, before
		/// and after correction.
		/// </summary>
		private void bResult_Click(object sender, EventArgs e)
		{
			// Result is computed using XYCursor and calculates linearity and draws a graph.
			if (IntensityCount == 0)
			{
				return;
			}
			// The search picks the first X at or above the cursor, starting from index 1. With X
			// values 400, 401, 402 and the cursor at 401.5, position is 2. If no X qualifies,
			// position stays 0.
			int position = 0;
			double[] uncorrArray = new double[IntensityCount];
			double[] corrArray = new double[IntensityCount];
			double[] normArray = new double[IntensityCount];
			double[] integTime = new double[IntensityCount];
			double slope, intercept, corrIntercept, nonLinearity, beforeCorrection, afterCorrection, linearity;
			double[] correctionCurve;

			// find XYCursor position
			for (int i = 1; i < m_ParentData.pDataProcessing.RpixelNum; i++)
			{
				if (xyCursor1.XPosition <= m_ParentData.pDataProcessing.plotXArray[i])
				{
					position = i;
					break;
				}
			}
			// gets uncorrect and correct plot of y value
			for(int i =0; i<IntensityCount; i++)
			{
				uncorrArray[i] = unCorrectedData[i][position];
				corrArray[i] = CorrectedData[i][position];

				// gets Integration time
				if(check_IntList.Checked)
				{
					DataRow dr = this.IntTable.Rows.Find((i + 1).ToString());
					integTime[i] = double.Parse(dr["IntegrationTime(ms)"].ToString());
				}
				else
				{
					integTime[i] = (double)(IntTStart.Value + IntTInterval.Value * i);
				}
				// Each value is divided by its integration time, giving counts per ms. It is then
				// scaled to the maximum so that the largest entry becomes 1.
				normArray[i] = uncorrArray[i] / integTime[i]; // get normalize 
			}

			double maxInNormArray = normArray.Max();

			for (int i=0; i<IntensityCount; i++) normArray[i] /= maxInNormArray;

			// fit of uncorrected data
			this.FittingLinear(integTime, uncorrArray, out slope, out intercept, out nonLinearity);
			// The ratio is turned into a percentage; for example 0.9985 becomes 99.85.
			beforeCorrection = nonLinearity * 100.0;

			// fit of corrected data
			this.FittingLinear(integTime, corrArray, out slope, out corrIntercept, out nonLinearity);
			afterCorrection = nonLinearity * 100.0;

			correctionCurve = new double[IntensityCount];
			for (int i = 0; i < IntensityCount; i++)
			{
				// At this point slope holds the corrected fit's slope, because the second
				// FittingLinear call overwrote it. The curve is therefore the uncorrected data
				// minus the corrected fit line.
				correctionCurve[i] = uncorrArray[i] - (integTime[i] * slope + corrIntercept); 
			}
			// The spread of the deviations is taken relative to the largest uncorrected intensity.
			// For example, deviations from +30 down to -20 with a peak of 50000 give (1 -
			// 50/50000) * 100 = 99.9.
			linearity = (1.0 - (correctionCurve.Max() + Math.Abs(correctionCurve.Min())) / uncorrArray.Max()) * 100.0;

			// Both plots use integration time on the X axis, so the two series share xAxis2 and
			// yAxis2 on LinearityGraph.
			this.UncorrectedPlot.PlotXY(integTime, uncorrArray);
			this.CorrectedPlot.PlotXY(integTime, corrArray);

			this.strLinearity_measured.Text = linearity.ToString("F3");
			this.strIntercetp_uncorrected.Text = intercept.ToString("F3");
			this.strIntercept_corrected.Text = corrIntercept.ToString("F3");
			this.strAfterCorrection.Text = afterCorrection.ToString("F3");
			this.strBeforCorrection.Text = beforeCorrection.ToString("F3");
			// Switches to the Linearity tab, so the results are shown as soon as they are
			// computed.
			this.tabControl1.SelectedIndex = 1;
		}

		/// <summary>
		/// Fits a least-squares line and returns its slope and intercept. The goodness ratio is
		/// returned in NonLinearity. Both arrays must hold at least IntensityCount points.
		/// </summary>
		private void FittingLinear(double[] inputXdata, double[] inputYdata, out double slope, out double intercept, out double NonLinearity)
		{
			double[] residuals = new double[this.IntensityCount];
			double[] totalSquares = new double[this.IntensityCount];
			double[] regressionSquares = new double[this.IntensityCount];
			double[] residualSquares = new double[this.IntensityCount];
			double residue;
			// fittedData holds the line's value at each x, in the same order as inputYdata, so the
			// loop pairs them index by index.
			double[] fittedData = NationalInstruments.Analysis.Math.CurveFit.LinearFit(inputXdata, inputYdata, FitMethod.LeastSquare, out slope, out intercept, out residue);
			double average = fittedData.Average();
			for (int i = 0; i < this.IntensityCount; i++)
			{
				residuals[i] = inputYdata[i] - fittedData[i];
				// Each term measures distance from the mean of the fitted values, which feeds the
				// ratio below.
				totalSquares[i] = Math.Pow(inputYdata[i] - average, 2.0);
				regressionSquares[i] = Math.Pow(fittedData[i] - average, 2.0);
				residualSquares[i] = Math.Pow(inputYdata[i] - fittedData[i], 2.0);
			}
			// For a least-squares line the fitted values have the same mean as the data, so this
			// ratio is the regression sum of squares over the total sum of squares, between 0 and
			// 1. If every y value is equal, the total is zero and the result is NaN.
			NonLinearity = regressionSquares.Sum() / totalSquares.Sum();
		}

		/// <summary>
		/// Writes one tab-delimited line per pixel: the wavelength, then one column per integration
		/// time.
		/// </summary>
		private void dataSave()
		{
			// DataSave text file // 파일생성
			FileInfo fileInfo;
			string path;
			string str = "";
			double value;
			double value2;
			int num = 0;
			// The file goes under linearTestData, relative to the process's current directory, and
			// is named after the model and serial.
			path = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + ".txt";
			// The first free name is chosen: Model-Serial.txt, then Model-Serial_1.txt, _2 and so
			// on. An existing file is never overwritten. The path is relative to the current
			// directory.
			while (true)
			{
				fileInfo = new FileInfo(path);
				if (!fileInfo.Exists)
				{
					break;
				}
				++num;
				path = "linearTestData\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString() + "_" + num.ToString() + ".txt";
			}
			StreamWriter streamWriter = new StreamWriter(path);
			if (check_IntList.Checked)
			{
				for (int i = 0; i < IntensityCount; i++)
				{
					// The list header reads rows by position and prints the stored integer, for
					// example "\t1000ms".
					str = str + "\t" + this.IntTable.Rows[i]["IntegrationTime(ms)"].ToString() + "ms";
				}
			}
			else
			{
				// This recomputes the step count with the same formula as TestStart_Click, so the
				// header and columns match the plots taken.
				IntensityCount = (int)((this.IntTEnd.Value - this.IntTStart.Value) / this.IntTInterval.Value + 1M);
				for (int i = 0; i < IntensityCount; i++)
				{
					// Range times are printed with two decimals; for example 12.5 becomes
					// "12.50ms".
					str = str + "\t" + (this.IntTStart.Value + this.IntTInterval.Value * (decimal)i).ToString("F2") + "ms";
				}
			}
			streamWriter.Write(str);
			if (this.checkDark.Checked) // option --> dark correction 
			{
				// The header is written twice so that the dark block's columns line up under a
				// second copy of the time labels.
				streamWriter.Write("\t\t" + str);
			}
			// Lines end with a bare newline rather than CRLF.
			streamWriter.Write("\n"); //문단 추가
			str = "";
			// Half of the 10 extra progress steps reserved by TestStart_Click.
			this.Linear_progressBar.Increment(5);
			// Store graph data 
			for (int i = 0; i < this.m_ParentData.pDataProcessing.RpixelNum; i++)
			{
				Application.DoEvents();
				// Each line starts with that pixel's wavelength, followed by one value per
				// integration time.
				str += this.m_ParentData.pDataProcessing.plotXArray[i].ToString();
				for (int j = 0; j < IntensityCount; j++) // IntensityCount == Times num
				{
					this.scatterplotData[j].GetDataPoint(i, out value, out value2);
					// The first block writes each plotted value truncated to int. The dark block
					// repeats the same plot values at full precision.
					str = str + "\t" + ((int)value2).ToString();
				}
				if (checkDark.Checked)
				{
					str += "\t\t";
					str += m_ParentData.pDataProcessing.plotXArray[i].ToString();
					for (int j = 0; j < IntensityCount; j++)
					{
						this.scatterplotData[j].GetDataPoint(i, out value, out value2);
						str = str + "\t" + value2.ToString();
					}
				}
				str += "\n";
			}
			// The whole body is built in one string and written in a single call after every pixel
			// is formatted.
			streamWriter.Write(str);
			streamWriter.Close();
			// The other half of the reserved 10 progress steps.
			this.Linear_progressBar.Increment(5);
		}

		private void intAdd_Click(object sender, EventArgs e)
		{
			// The bound grid shows the new row as soon as it is added to the table.
			DataRow dataRow = this.IntTable.NewRow();
			// Appending count + 1 keeps Sq_No contiguous. The default of 10 ms is the smallest
			// time TestStart_Click accepts.
			dataRow["Sq_No"] = this.IntTable.Rows.Count + 1;
			dataRow["IntegrationTime(ms)"] = 10;
			this.IntTable.Rows.Add(dataRow);
		}

		private void intDel_Click(object sender, EventArgs e)
		{
			if (this.IntTable.Rows.Count != 0)
			{
				// The column is made writable only for renumbering and then locked again, so the
				// user cannot edit sequence numbers in the grid.
				if (this.SqIntTimeTable.CurrentCell == null || this.SqIntTimeTable.CurrentCell.RowIndex >= this.IntTable.Rows.Count)
					return;
				// The rows are created with Rows.Add in the Added state, so Delete removes the row
				// at once. For example, deleting the second of four rows leaves keys 1, 3, 4,
				// which the loop renumbers to 1, 2, 3.
				this.IntTable.Rows[this.SqIntTimeTable.CurrentCell.RowIndex].Delete();
				this.IntTable.Columns[0].ReadOnly = false;
				for (int i = 0; i < this.IntTable.Rows.Count; i++)
				{
					this.IntTable.Rows[i]["Sq_No"] = i + 1;
				}
				this.IntTable.Columns[0].ReadOnly = true;
			}
		}

		/// <summary>
		/// Having a handler at all suppresses the grid's default error dialog, and with
		/// ShowCellErrors off a bad entry, such as text in the integer column, produces no message.
		/// </summary>
		private void SqIntTimeTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Dark correction can be toggled only when the controls are enabled and saving is checked,
		/// because it only affects the saved file.
		/// </summary>
		private void btnstate(bool state)
		{
			// The list editing buttons, Measure and the save option are switched together; bResult
			// is left out of this set.
			this.intAdd.Enabled = state;
			this.intDel.Enabled = state;
			this.TestStart.Enabled = state;
			this.checkSave.Enabled = state;
			if (state)
			{
				if (!this.checkSave.Checked)
				{
					this.checkDark.Enabled = false;
					return;
				}
				this.checkDark.Enabled = true;
				return;
			}
			this.checkDark.Enabled = false;
		}

		private void checkSave_CheckedChanged(object sender, EventArgs e)
		{
			// Dark correction only changes the saved file, so it can be toggled only while saving
			// is on.
			if (this.checkSave.Checked)
			{
				this.checkDark.Enabled = true;
				return;
			}
			this.checkDark.Enabled = false;
		}

		private void check_IntList_CheckedChanged(object sender, EventArgs e)
		{
			if (this.check_IntList.Checked)
			{
				this.check_IntRange.Checked = false;
				return;
			}
			// The two boxes are kept mutually exclusive. Setting the other box re-enters its
			// handler, which then finds a consistent state and changes nothing further.
			this.check_IntRange.Checked = true;
		}

		private void check_IntRange_CheckedChanged(object sender, EventArgs e)
		{
			if (this.check_IntRange.Checked)
			{
				this.check_IntList.Checked = false;
				return;
			}
			// This mirrors check_IntList_CheckedChanged, so exactly one of list or range is always
			// selected.
			this.check_IntList.Checked = true;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds only container-owned designer components; the child controls are
			// disposed by base.Dispose through the Controls collection.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two tabs. Measurement holds the spectra graph with its cursor, the integration
		/// time group (grid, Add and Del, and the start/interval/end boxes), the options and the
		/// Measure and Result buttons. Linearity holds LinearityGraph with Uncorrected and
		/// Corrected plots on xAxis2 and yAxis2, a legend and read-only result boxes. Range mode
		/// and saving start checked, and the range defaults of 10, 10 and 200 give 20 steps.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LinearTest_NLC));
			this.scatterGraph1 = new ScatterGraph();
			this.xyCursor1 = new NationalInstruments.UI.XYCursor();
			this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.darkPlot = new NationalInstruments.UI.ScatterPlot();
			this.SqIntTimeTable = new DataGridView();
			this.TestStart = new DevComponents.DotNetBar.ButtonX();
			this.intAdd = new DevComponents.DotNetBar.ButtonX();
			this.intDel = new DevComponents.DotNetBar.ButtonX();
			this.Linear_progressBar = new ProgressBar();
			this.groupBox1 = new GroupBox();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label1 = new Label();
			this.IntTEnd = new NumericUpDown();
			this.IntTInterval = new NumericUpDown();
			this.IntTStart = new NumericUpDown();
			this.check_IntRange = new CheckBox();
			this.check_IntList = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.checkDark = new CheckBox();
			this.checkSave = new CheckBox();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.bResult = new DevComponents.DotNetBar.ButtonX();
			this.tabPage2 = new TabPage();
			this.groupBox3 = new GroupBox();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.strAfterCorrection = new TextBox();
			this.label3 = new Label();
			this.strIntercept_corrected = new TextBox();
			this.strIntercetp_uncorrected = new TextBox();
			this.strLinearity_measured = new TextBox();
			this.strBeforCorrection = new TextBox();
			this.label2 = new Label();
			this.legend1 = new NationalInstruments.UI.WindowsForms.Legend();
			this.legendItem1 = new NationalInstruments.UI.LegendItem();
			this.UncorrectedPlot = new NationalInstruments.UI.ScatterPlot();
			this.xAxis2 = new NationalInstruments.UI.XAxis();
			this.yAxis2 = new NationalInstruments.UI.YAxis();
			this.legendItem2 = new NationalInstruments.UI.LegendItem();
			this.CorrectedPlot = new NationalInstruments.UI.ScatterPlot();
			this.LinearityGraph = new ScatterGraph();
			((ISupportInitialize)this.scatterGraph1).BeginInit();
			((ISupportInitialize)this.xyCursor1).BeginInit();
			((ISupportInitialize)this.SqIntTimeTable).BeginInit();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.IntTEnd).BeginInit();
			((ISupportInitialize)this.IntTInterval).BeginInit();
			((ISupportInitialize)this.IntTStart).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.legend1).BeginInit();
			((ISupportInitialize)this.LinearityGraph).BeginInit();
			base.SuspendLayout();
			this.scatterGraph1.BackColor = SystemColors.ControlLight;
			this.scatterGraph1.Caption = "LINEAR TEST";
			this.scatterGraph1.CaptionBackColor = SystemColors.ControlLight;
			this.scatterGraph1.CaptionFont = new Font("맑은 고딕", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.scatterGraph1.CaptionForeColor = Color.DimGray;
			this.scatterGraph1.Cursor = Cursors.Default;
			this.scatterGraph1.Cursors.AddRange(new NationalInstruments.UI.XYCursor[]
			{
				this.xyCursor1
			});
			this.scatterGraph1.Font = new Font("맑은 고딕", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.scatterGraph1.HoverInterval = TimeSpan.Parse("00:00:00.1000000");
			this.scatterGraph1.InteractionMode = (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY | GraphInteractionModes.ZoomAroundPoint | GraphInteractionModes.PanX | GraphInteractionModes.PanY | GraphInteractionModes.DragCursor | GraphInteractionModes.DragAnnotationCaption | GraphInteractionModes.EditRange);
			this.scatterGraph1.InteractionMouseCursors.ZoomXY = Cursors.Cross;
			this.scatterGraph1.Location = new Point(3, 4);
			this.scatterGraph1.Margin = new Padding(3, 4, 3, 4);
			this.scatterGraph1.Name = "scatterGraph1";
			this.scatterGraph1.PlotAreaColor = Color.WhiteSmoke;
			this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[]
			{
				this.scatterPlot1,
				this.darkPlot
			});
			this.scatterGraph1.SelectionColor = SystemColors.GradientInactiveCaption;
			this.scatterGraph1.Size = new Size(521, 419);
			this.scatterGraph1.TabIndex = 5;
			this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[]
			{
				this.xAxis1
			});
			this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[]
			{
				this.yAxis1
			});
			this.scatterGraph1.ZoomAnimation = false;
			this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.CaptionHead;
			this.xyCursor1.Plot = this.scatterPlot1;
			this.xyCursor1.PointSize = new Size(0, 0);
			this.xyCursor1.PointStyle = NationalInstruments.UI.PointStyle.None;
			this.xyCursor1.XPosition = 2079.9999999999995;
			this.xyCursor1.YPosition = 0.0;
			this.scatterPlot1.CanScaleYAxis = true;
			this.scatterPlot1.FillBase = NationalInstruments.UI.XYPlotFillBase.Bottom;
			this.scatterPlot1.HistoryCapacity = 1;
			this.scatterPlot1.LineColor = Color.BurlyWood;
			this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.scatterPlot1.PointColor = Color.Gold;
			this.scatterPlot1.PointSize = new Size(10, 10);
			this.scatterPlot1.ToolTipsEnabled = true;
			this.scatterPlot1.XAxis = this.xAxis1;
			this.scatterPlot1.YAxis = this.yAxis1;
			this.xAxis1.CaptionFont = new Font("맑은 고딕", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.xAxis1.CaptionForeColor = SystemColors.ControlDarkDark;
			this.xAxis1.MajorDivisions.GridColor = Color.LightGray;
			this.xAxis1.MajorDivisions.GridVisible = true;
			this.xAxis1.Range = new Range(0.0, 2080.0);
			this.yAxis1.Caption = "Intensity";
			this.yAxis1.CaptionFont = new Font("맑은 고딕", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.yAxis1.CaptionForeColor = SystemColors.ControlDarkDark;
			this.yAxis1.MajorDivisions.GridColor = Color.LightGray;
			this.yAxis1.MajorDivisions.GridVisible = true;
			this.yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "F0");
			this.yAxis1.Range = new Range(0.0, 65535.0);
			this.darkPlot.CanScaleYAxis = true;
			this.darkPlot.LineColor = Color.Black;
			this.darkPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.darkPlot.XAxis = this.xAxis1;
			this.darkPlot.YAxis = this.yAxis1;
			this.SqIntTimeTable.AllowUserToResizeColumns = false;
			this.SqIntTimeTable.AllowUserToResizeRows = false;
			this.SqIntTimeTable.BackgroundColor = SystemColors.ActiveBorder;
			this.SqIntTimeTable.BorderStyle = BorderStyle.Fixed3D;
			this.SqIntTimeTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.SqIntTimeTable.Cursor = Cursors.Default;
			this.SqIntTimeTable.Location = new Point(11, 49);
			this.SqIntTimeTable.Name = "SqIntTimeTable";
			this.SqIntTimeTable.RowHeadersVisible = false;
			this.SqIntTimeTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.SqIntTimeTable.RowsDefaultCellStyle = dataGridViewCellStyle;
			this.SqIntTimeTable.RowTemplate.Height = 23;
			this.SqIntTimeTable.ScrollBars = ScrollBars.Vertical;
			this.SqIntTimeTable.ShowCellErrors = false;
			this.SqIntTimeTable.Size = new Size(182, 188);
			this.SqIntTimeTable.TabIndex = 6;
			this.SqIntTimeTable.DataError += this.SqIntTimeTable_DataError;
			this.TestStart.AccessibleRole = AccessibleRole.PushButton;
			this.TestStart.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.TestStart.Font = new Font("맑은 고딕", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.TestStart.Location = new Point(740, 301);
			this.TestStart.Name = "TestStart";
			this.TestStart.Size = new Size(118, 51);
			this.TestStart.TabIndex = 18;
			this.TestStart.Text = "Measure";
			this.TestStart.Click += this.TestStart_Click;
			this.intAdd.AccessibleRole = AccessibleRole.PushButton;
			this.intAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.intAdd.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.intAdd.Location = new Point(11, 243);
			this.intAdd.Name = "intAdd";
			this.intAdd.Size = new Size(69, 26);
			this.intAdd.TabIndex = 8;
			this.intAdd.Text = "Add";
			this.intAdd.Click += this.intAdd_Click;
			this.intDel.AccessibleRole = AccessibleRole.PushButton;
			this.intDel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.intDel.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.intDel.Location = new Point(86, 243);
			this.intDel.Name = "intDel";
			this.intDel.Size = new Size(69, 26);
			this.intDel.TabIndex = 8;
			this.intDel.Text = "Del";
			this.intDel.Click += this.intDel_Click;
			this.Linear_progressBar.Location = new Point(113, 226);
			this.Linear_progressBar.Name = "Linear_progressBar";
			this.Linear_progressBar.Size = new Size(376, 15);
			this.Linear_progressBar.TabIndex = 9;
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.IntTEnd);
			this.groupBox1.Controls.Add(this.IntTInterval);
			this.groupBox1.Controls.Add(this.IntTStart);
			this.groupBox1.Controls.Add(this.SqIntTimeTable);
			this.groupBox1.Controls.Add(this.intAdd);
			this.groupBox1.Controls.Add(this.check_IntRange);
			this.groupBox1.Controls.Add(this.check_IntList);
			this.groupBox1.Controls.Add(this.intDel);
			this.groupBox1.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.groupBox1.Location = new Point(530, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(204, 397);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "IntegrationTime";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(44, 366);
			this.label8.Name = "label8";
			this.label8.Size = new Size(27, 15);
			this.label8.TabIndex = 16;
			this.label8.Text = "End";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(27, 337);
			this.label7.Name = "label7";
			this.label7.Size = new Size(46, 15);
			this.label7.TabIndex = 16;
			this.label7.Text = "Interval";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(38, 309);
			this.label1.Name = "label1";
			this.label1.Size = new Size(32, 15);
			this.label1.TabIndex = 16;
			this.label1.Text = "Start";
			this.IntTEnd.DecimalPlaces = 3;
			this.IntTEnd.Location = new Point(88, 364);
			this.IntTEnd.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.IntTEnd.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.IntTEnd.Name = "IntTEnd";
			this.IntTEnd.Size = new Size(82, 23);
			this.IntTEnd.TabIndex = 17;
			this.IntTEnd.Value = new decimal(new int[]
			{
				200,
				0,
				0,
				0
			});
			this.IntTInterval.DecimalPlaces = 3;
			this.IntTInterval.Location = new Point(88, 335);
			this.IntTInterval.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.IntTInterval.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				196608
			});
			this.IntTInterval.Name = "IntTInterval";
			this.IntTInterval.Size = new Size(82, 23);
			this.IntTInterval.TabIndex = 16;
			this.IntTInterval.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.IntTStart.DecimalPlaces = 3;
			this.IntTStart.Location = new Point(88, 306);
			this.IntTStart.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.IntTStart.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.IntTStart.Name = "IntTStart";
			this.IntTStart.Size = new Size(82, 23);
			this.IntTStart.TabIndex = 15;
			this.IntTStart.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.check_IntRange.AutoSize = true;
			this.check_IntRange.Checked = true;
			this.check_IntRange.CheckState = CheckState.Checked;
			this.check_IntRange.FlatStyle = FlatStyle.System;
			this.check_IntRange.Location = new Point(11, 284);
			this.check_IntRange.Name = "check_IntRange";
			this.check_IntRange.Size = new Size(181, 20);
			this.check_IntRange.TabIndex = 13;
			this.check_IntRange.Text = "Integration Time Range(ms)";
			this.check_IntRange.UseVisualStyleBackColor = true;
			this.check_IntRange.CheckedChanged += this.check_IntRange_CheckedChanged;
			this.check_IntList.AutoSize = true;
			this.check_IntList.FlatStyle = FlatStyle.System;
			this.check_IntList.Location = new Point(11, 23);
			this.check_IntList.Name = "check_IntList";
			this.check_IntList.Size = new Size(142, 20);
			this.check_IntList.TabIndex = 13;
			this.check_IntList.Text = "Integration Time List";
			this.check_IntList.UseVisualStyleBackColor = true;
			this.check_IntList.CheckedChanged += this.check_IntList_CheckedChanged;
			this.groupBox2.Controls.Add(this.checkDark);
			this.groupBox2.Controls.Add(this.checkSave);
			this.groupBox2.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.groupBox2.Location = new Point(741, 9);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(117, 286);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Option";
			this.checkDark.AutoSize = true;
			this.checkDark.FlatStyle = FlatStyle.System;
			this.checkDark.Location = new Point(14, 155);
			this.checkDark.Name = "checkDark";
			this.checkDark.Size = new Size(115, 20);
			this.checkDark.TabIndex = 14;
			this.checkDark.Text = "Dark correction";
			this.checkDark.UseVisualStyleBackColor = true;
			this.checkSave.AutoSize = true;
			this.checkSave.Checked = true;
			this.checkSave.CheckState = CheckState.Checked;
			this.checkSave.FlatStyle = FlatStyle.System;
			this.checkSave.Location = new Point(9, 133);
			this.checkSave.Name = "checkSave";
			this.checkSave.Size = new Size(86, 20);
			this.checkSave.TabIndex = 13;
			this.checkSave.Text = "Save Data";
			this.checkSave.UseVisualStyleBackColor = true;
			this.checkSave.CheckedChanged += this.checkSave_CheckedChanged;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(892, 453);
			this.tabControl1.TabIndex = 17;
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.bResult);
			this.tabPage1.Controls.Add(this.Linear_progressBar);
			this.tabPage1.Controls.Add(this.TestStart);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.scatterGraph1);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(884, 427);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Measurement";
			this.bResult.AccessibleRole = AccessibleRole.PushButton;
			this.bResult.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.bResult.Font = new Font("맑은 고딕", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.bResult.Location = new Point(741, 355);
			this.bResult.Name = "bResult";
			this.bResult.Size = new Size(117, 51);
			this.bResult.TabIndex = 19;
			this.bResult.Text = "Result";
			this.bResult.Click += this.bResult_Click;
			this.tabPage2.BackColor = SystemColors.Control;
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.legend1);
			this.tabPage2.Controls.Add(this.LinearityGraph);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(884, 427);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Linearity";
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.strAfterCorrection);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.strIntercept_corrected);
			this.groupBox3.Controls.Add(this.strIntercetp_uncorrected);
			this.groupBox3.Controls.Add(this.strLinearity_measured);
			this.groupBox3.Controls.Add(this.strBeforCorrection);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.groupBox3.Location = new Point(639, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(237, 209);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Linearity Result";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(6, 171);
			this.label6.Name = "label6";
			this.label6.Size = new Size(139, 17);
			this.label6.TabIndex = 10;
			this.label6.Text = "Intercept of corrected";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 140);
			this.label5.Name = "label5";
			this.label5.Size = new Size(155, 17);
			this.label5.TabIndex = 10;
			this.label5.Text = "Intercept of uncorrected";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 109);
			this.label4.Name = "label4";
			this.label4.Size = new Size(129, 17);
			this.label4.TabIndex = 10;
			this.label4.Text = "Linearity (measured)";
			this.strAfterCorrection.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.strAfterCorrection.Location = new Point(124, 20);
			this.strAfterCorrection.Name = "strAfterCorrection";
			this.strAfterCorrection.ReadOnly = true;
			this.strAfterCorrection.Size = new Size(100, 25);
			this.strAfterCorrection.TabIndex = 8;
			this.label3.AutoSize = true;
			this.label3.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label3.Location = new Point(8, 54);
			this.label3.Name = "label3";
			this.label3.Size = new Size(117, 17);
			this.label3.TabIndex = 9;
			this.label3.Text = "Before Correction";
			this.strIntercept_corrected.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.strIntercept_corrected.Location = new Point(165, 168);
			this.strIntercept_corrected.Name = "strIntercept_corrected";
			this.strIntercept_corrected.ReadOnly = true;
			this.strIntercept_corrected.Size = new Size(59, 25);
			this.strIntercept_corrected.TabIndex = 8;
			this.strIntercetp_uncorrected.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.strIntercetp_uncorrected.Location = new Point(165, 137);
			this.strIntercetp_uncorrected.Name = "strIntercetp_uncorrected";
			this.strIntercetp_uncorrected.ReadOnly = true;
			this.strIntercetp_uncorrected.Size = new Size(59, 25);
			this.strIntercetp_uncorrected.TabIndex = 8;
			this.strLinearity_measured.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.strLinearity_measured.Location = new Point(165, 106);
			this.strLinearity_measured.Name = "strLinearity_measured";
			this.strLinearity_measured.ReadOnly = true;
			this.strLinearity_measured.Size = new Size(59, 25);
			this.strLinearity_measured.TabIndex = 8;
			this.strBeforCorrection.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.strBeforCorrection.Location = new Point(124, 52);
			this.strBeforCorrection.Name = "strBeforCorrection";
			this.strBeforCorrection.ReadOnly = true;
			this.strBeforCorrection.Size = new Size(100, 25);
			this.strBeforCorrection.TabIndex = 8;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label2.Location = new Point(8, 23);
			this.label2.Name = "label2";
			this.label2.Size = new Size(108, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "After Correction";
			this.legend1.Items.AddRange(new NationalInstruments.UI.LegendItem[]
			{
				this.legendItem1,
				this.legendItem2
			});
			this.legend1.Location = new Point(634, 362);
			this.legend1.Name = "legend1";
			this.legend1.Size = new Size(118, 64);
			this.legend1.TabIndex = 7;
			this.legendItem1.Source = this.UncorrectedPlot;
			this.legendItem1.Text = "Uncorrected";
			this.UncorrectedPlot.CanScaleYAxis = true;
			this.UncorrectedPlot.FillBase = NationalInstruments.UI.XYPlotFillBase.Bottom;
			this.UncorrectedPlot.HistoryCapacity = 1;
			this.UncorrectedPlot.LineColor = Color.DodgerBlue;
			this.UncorrectedPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.UncorrectedPlot.PointColor = Color.DodgerBlue;
			this.UncorrectedPlot.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
			this.UncorrectedPlot.ToolTipsEnabled = true;
			this.UncorrectedPlot.XAxis = this.xAxis2;
			this.UncorrectedPlot.YAxis = this.yAxis2;
			this.xAxis2.Caption = "Integration Time";
			this.xAxis2.CaptionFont = new Font("맑은 고딕", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.xAxis2.CaptionForeColor = SystemColors.ControlDarkDark;
			this.xAxis2.MajorDivisions.GridColor = Color.LightGray;
			this.xAxis2.MajorDivisions.GridVisible = true;
			this.xAxis2.Range = new Range(0.0, 2080.0);
			this.yAxis2.Caption = "Intensity";
			this.yAxis2.CaptionFont = new Font("맑은 고딕", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.yAxis2.CaptionForeColor = SystemColors.ControlDarkDark;
			this.yAxis2.MajorDivisions.GridColor = Color.LightGray;
			this.yAxis2.MajorDivisions.GridVisible = true;
			this.yAxis2.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "F0");
			this.yAxis2.Range = new Range(0.0, 65535.0);
			this.legendItem2.Source = this.CorrectedPlot;
			this.legendItem2.Text = "Corrected";
			this.CorrectedPlot.CanScaleYAxis = true;
			this.CorrectedPlot.LineColor = Color.Crimson;
			this.CorrectedPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.CorrectedPlot.PointColor = Color.Crimson;
			this.CorrectedPlot.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
			this.CorrectedPlot.XAxis = this.xAxis2;
			this.CorrectedPlot.YAxis = this.yAxis2;
			this.LinearityGraph.BackColor = SystemColors.ControlLight;
			this.LinearityGraph.Caption = "LINEARITY RESULT";
			this.LinearityGraph.CaptionBackColor = SystemColors.ControlLight;
			this.LinearityGraph.CaptionFont = new Font("맑은 고딕", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.LinearityGraph.CaptionForeColor = Color.DimGray;
			this.LinearityGraph.Cursor = Cursors.Default;
			this.LinearityGraph.Font = new Font("맑은 고딕", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.LinearityGraph.HoverInterval = TimeSpan.Parse("00:00:00.1000000");
			this.LinearityGraph.InteractionMode = (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY | GraphInteractionModes.ZoomAroundPoint | GraphInteractionModes.PanX | GraphInteractionModes.PanY | GraphInteractionModes.DragCursor | GraphInteractionModes.DragAnnotationCaption | GraphInteractionModes.EditRange);
			this.LinearityGraph.InteractionMouseCursors.ZoomXY = Cursors.Cross;
			this.LinearityGraph.Location = new Point(3, 4);
			this.LinearityGraph.Margin = new Padding(3, 4, 3, 4);
			this.LinearityGraph.Name = "LinearityGraph";
			this.LinearityGraph.PlotAreaColor = Color.WhiteSmoke;
			this.LinearityGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[]
			{
				this.UncorrectedPlot,
				this.CorrectedPlot
			});
			this.LinearityGraph.SelectionColor = SystemColors.GradientInactiveCaption;
			this.LinearityGraph.Size = new Size(630, 419);
			this.LinearityGraph.TabIndex = 6;
			this.LinearityGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[]
			{
				this.xAxis2
			});
			this.LinearityGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[]
			{
				this.yAxis2
			});
			this.LinearityGraph.ZoomAnimation = false;
			base.Appearance.Options.UseFont = true;
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(892, 453);
			base.Controls.Add(this.tabControl1);
			this.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "LinearTest_NLC";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "LinearTest";
			((ISupportInitialize)this.scatterGraph1).EndInit();
			((ISupportInitialize)this.xyCursor1).EndInit();
			((ISupportInitialize)this.SqIntTimeTable).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.IntTEnd).EndInit();
			((ISupportInitialize)this.IntTInterval).EndInit();
			((ISupportInitialize)this.IntTStart).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)this.legend1).EndInit();
			((ISupportInitialize)this.LinearityGraph).EndInit();
			base.ResumeLayout(false);
		}
	}
}
