/*
 * Finishes building the Data form: it configures the Raman graph, the wavenumber mini graph with
 * its laser cursor, the mode tab pages and the popup controls, adds the top-level controls, wires
 * form events, then ends each component's initialization and resumes layout so the settings apply
 * together.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using System.IO;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;
using DevExpress.XtraPrinting;
using System.Linq.Expressions;
using DevExpress.XtraVerticalGrid;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Drawing;
using NationalInstruments;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using Thorlabs.TSI.ImageData;
using Thorlabs.TSI.TLCamera;
using Thorlabs.TSI.ImageDataInterfaces;
using Thorlabs.TSI.TLCameraInterfaces;

namespace ValteVio
{
    public partial class Data: DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// RamanGraph accepts zoom and cursor drag, while WaveNoGraph takes no mouse interaction
		/// and draws its wavenumber axis inverted.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data));
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.RamanGraph)).HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor)));
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).InteractionMouseCursors.Pan = System.Windows.Forms.Cursors.SizeAll;
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).InteractionMouseCursors.Panning = System.Windows.Forms.Cursors.SizeAll;
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
			((System.Windows.Forms.Control)(this.RamanGraph)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(this.RamanGraph)).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			((System.Windows.Forms.Control)(this.RamanGraph)).MinimumSize = new System.Drawing.Size(20, 7);
			((System.Windows.Forms.Control)(this.RamanGraph)).Name = "RamanGraph";
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).PlotAreaBorder = NationalInstruments.UI.Border.Solid;
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).PlotAreaColor = System.Drawing.Color.WhiteSmoke;
			this.RamanGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.RamanPlot});
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).SelectionColor = System.Drawing.Color.LightSteelBlue;
			((System.Windows.Forms.Control)(this.RamanGraph)).Size = new System.Drawing.Size(1241, 505);
			((System.Windows.Forms.Control)(this.RamanGraph)).TabIndex = 4;
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.RamanGraph)).XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.RmxAxis});
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.RamanGraph)).YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.RmyAxis});
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).ZoomAnimation = false;
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.RamanGraph)).AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.RamanGraph_AfterMoveCursor);
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.RamanGraph_PlotAreaMouseDown);
			((NationalInstruments.UI.WindowsForms.Graph)(this.RamanGraph)).Zoom += new NationalInstruments.UI.ActionEventHandler(this.scatterGraph1_Zoom_1);
			((System.Windows.Forms.Control)(this.RamanGraph)).MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseDoubleClick);
			((System.Windows.Forms.Control)(this.RamanGraph)).MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseDown);
			((System.Windows.Forms.Control)(this.RamanGraph)).MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseMove);
			((System.Windows.Forms.Control)(this.RamanGraph)).MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseUp);
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).Color = System.Drawing.Color.CornflowerBlue;
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).LabelForeColor = System.Drawing.Color.DimGray;
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).LabelVisible = true;
			this.xyCursor2.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Wavenumber #");
			this.xyCursor2.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Intensity 0.#");
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).LineWidth = 2F;
			this.xyCursor2.Plot = this.RamanPlot;
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).PointSize = new System.Drawing.Size(0, 0);
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).PointStyle = NationalInstruments.UI.PointStyle.Cross;
			((NationalInstruments.UI.Cursor)(this.xyCursor2)).SnapMode = NationalInstruments.UI.CursorSnapMode.Fixed;
			((NationalInstruments.UI.ControlEntity)(this.xyCursor2)).Visible = false;
			this.xyCursor2.XPosition = 1000D;
			this.xyCursor2.YPosition = 0D;
			((NationalInstruments.UI.CartesianPlot)(this.RamanPlot)).CanScaleYAxis = true;
			((NationalInstruments.UI.Plot)(this.RamanPlot)).LineColor = System.Drawing.Color.Red;
			((NationalInstruments.UI.Plot)(this.RamanPlot)).LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			((NationalInstruments.UI.XYPlot)(this.RamanPlot)).XAxis = this.RmxAxis;
			((NationalInstruments.UI.XYPlot)(this.RamanPlot)).YAxis = this.RmyAxis;
			((NationalInstruments.UI.Axis)(this.RmxAxis)).Caption = "Raman Shift(1/cm)";
			((NationalInstruments.UI.Axis)(this.RmxAxis)).MajorDivisions.GridColor = System.Drawing.Color.LightGray;
			((NationalInstruments.UI.Axis)(this.RmxAxis)).MajorDivisions.GridVisible = true;
			((NationalInstruments.UI.Scale)(this.RmxAxis)).Range = NationalInstruments.UI.Range.Parse("0, 100000");
			((NationalInstruments.UI.Axis)(this.RmyAxis)).Caption = "Intensity(a.u.)";
			((NationalInstruments.UI.Axis)(this.RmyAxis)).MajorDivisions.GridColor = System.Drawing.Color.LightGray;
			((NationalInstruments.UI.Axis)(this.RmyAxis)).MajorDivisions.GridVisible = true;
			// 
			// RamanLegendPanel
			// 
			this.RamanLegendPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RamanLegendPanel.Location = new System.Drawing.Point(0, 505);
			this.RamanLegendPanel.Name = "RamanLegendPanel";
			this.RamanLegendPanel.Size = new System.Drawing.Size(1241, 10);
			this.RamanLegendPanel.TabIndex = 5;
			// 
			// splitContanerMiniGraph
			// 
			this.splitContanerMiniGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContanerMiniGraph.Location = new System.Drawing.Point(0, 0);
			this.splitContanerMiniGraph.Name = "splitContanerMiniGraph";
			this.splitContanerMiniGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContanerMiniGraph.Panel1
			// 
			this.splitContanerMiniGraph.Panel1.Controls.Add(this.WaveNoGraph);
			this.splitContanerMiniGraph.Size = new System.Drawing.Size(1241, 200);
			this.splitContanerMiniGraph.SplitterDistance = 106;
			this.splitContanerMiniGraph.SplitterWidth = 1;
			this.splitContanerMiniGraph.TabIndex = 5;
			// 
			// WaveNoGraph
			// 
			this.WaveNoGraph.BackColor = System.Drawing.Color.Transparent;
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).Caption = "PROJECT NAME";
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).CaptionBackColor = System.Drawing.Color.Transparent;
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).CaptionForeColor = System.Drawing.Color.DimGray;
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).CaptionVisible = false;
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Cursor = System.Windows.Forms.Cursors.Default;
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.WaveNoGraph)).Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.LaserCusor});
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			((NationalInstruments.UI.WindowsForms.ControlBase)(this.WaveNoGraph)).HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).InteractionMode = NationalInstruments.UI.GraphInteractionModes.None;
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).InteractionMouseCursors.Pan = System.Windows.Forms.Cursors.SizeAll;
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).InteractionMouseCursors.Panning = System.Windows.Forms.Cursors.SizeAll;
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			((System.Windows.Forms.Control)(this.WaveNoGraph)).MinimumSize = new System.Drawing.Size(20, 7);
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Name = "RamanGraph";
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).PlotAreaBorder = NationalInstruments.UI.Border.Solid;
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).PlotAreaColor = System.Drawing.Color.WhiteSmoke;
			this.WaveNoGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.WNPlot,
            this.blCorPlot});
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).SelectionColor = System.Drawing.Color.LightSteelBlue;
			((System.Windows.Forms.Control)(this.WaveNoGraph)).Size = new System.Drawing.Size(1241, 106);
			((System.Windows.Forms.Control)(this.WaveNoGraph)).TabIndex = 4;
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.WaveNoGraph)).XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.WNxAxis});
			((NationalInstruments.UI.WindowsForms.XYGraph)(this.WaveNoGraph)).YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.WNyAxis});
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).ZoomAnimation = false;
			((NationalInstruments.UI.WindowsForms.Graph)(this.WaveNoGraph)).ZoomFactor = 1F;
			// 
			// LaserCusor
			// 
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).Color = System.Drawing.Color.Red;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LabelAlignment = NationalInstruments.UI.PointAlignment.TopLeft;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LabelBackColor = System.Drawing.Color.Transparent;
			this.LaserCusor.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.ShowX;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LabelFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LabelForeColor = System.Drawing.Color.Red;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LabelVisible = true;
			this.LaserCusor.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Laser");
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).LineWidth = 2F;
			this.LaserCusor.Plot = this.WNPlot;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).PointSize = new System.Drawing.Size(0, 0);
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).PointStyle = NationalInstruments.UI.PointStyle.Cross;
			((NationalInstruments.UI.Cursor)(this.LaserCusor)).SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
			// 
			// WNPlot
			// 
			((NationalInstruments.UI.CartesianPlot)(this.WNPlot)).CanScaleYAxis = true;
			((NationalInstruments.UI.Plot)(this.WNPlot)).LineColor = System.Drawing.Color.Black;
			((NationalInstruments.UI.Plot)(this.WNPlot)).LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			((NationalInstruments.UI.XYPlot)(this.WNPlot)).XAxis = this.WNxAxis;
			((NationalInstruments.UI.XYPlot)(this.WNPlot)).YAxis = this.WNyAxis;
			((NationalInstruments.UI.Axis)(this.WNxAxis)).Caption = "Wavenumber(1/cm)";
			((NationalInstruments.UI.Scale)(this.WNxAxis)).Inverted = true;
			((NationalInstruments.UI.Axis)(this.WNyAxis)).Caption = "Intensity(a.u)";
			// 
			// blCorPlot
			// 
			((NationalInstruments.UI.CartesianPlot)(this.blCorPlot)).CanScaleYAxis = true;
			((NationalInstruments.UI.Plot)(this.blCorPlot)).LineColor = System.Drawing.Color.Magenta;
			((NationalInstruments.UI.Plot)(this.blCorPlot)).LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			((NationalInstruments.UI.XYPlot)(this.blCorPlot)).XAxis = this.WNxAxis;
			((NationalInstruments.UI.XYPlot)(this.blCorPlot)).YAxis = this.WNyAxis;
			// 
			// TabRaman
			// 
			this.TabRaman.AttachedControl = this.TabRamanPanel;
			this.TabRaman.GlobalItem = false;
			this.TabRaman.Name = "TabRaman";
			this.TabRaman.Text = "Raman";
			this.TabRaman.Visible = false;
			// 
			// TabABSPanel
			// 
			this.TabABSPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabABSPanel.Location = new System.Drawing.Point(0, 0);
			this.TabABSPanel.Name = "TabABSPanel";
			this.TabABSPanel.Size = new System.Drawing.Size(1472, 719);
			this.TabABSPanel.TabIndex = 0;
			this.TabABSPanel.TabItem = this.TabAbs;
			// 
			// TabAbs
			// 
			this.TabAbs.AttachedControl = this.TabABSPanel;
			this.TabAbs.GlobalItem = false;
			this.TabAbs.Name = "TabAbs";
			this.TabAbs.Text = "Absorbance Mode";
			// 
			// TabTRPanel
			// 
			this.TabTRPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabTRPanel.Location = new System.Drawing.Point(0, 0);
			this.TabTRPanel.Name = "TabTRPanel";
			this.TabTRPanel.Size = new System.Drawing.Size(1472, 719);
			this.TabTRPanel.TabIndex = 0;
			this.TabTRPanel.TabItem = this.TabTR;
			// 
			// TabTR
			// 
			this.TabTR.AttachedControl = this.TabTRPanel;
			this.TabTR.GlobalItem = false;
			this.TabTR.Name = "TabTR";
			this.TabTR.Text = "T/R(%) Mode";
			// 
			// TabColorPanel
			// 
			this.TabColorPanel.Controls.Add(this.ColorTab);
			this.TabColorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabColorPanel.Location = new System.Drawing.Point(0, 0);
			this.TabColorPanel.Name = "TabColorPanel";
			this.TabColorPanel.Size = new System.Drawing.Size(1472, 719);
			this.TabColorPanel.TabIndex = 0;
			this.TabColorPanel.TabItem = this.TabColor;
			// 
			// ColorTab
			// 
			this.ColorTab.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ColorTab.ControlBox.CloseBox.Name = "";
			this.ColorTab.ControlBox.MenuBox.Name = "";
			this.ColorTab.ControlBox.Name = "";
			this.ColorTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ColorTab.ControlBox.MenuBox,
            this.ColorTab.ControlBox.CloseBox});
			this.ColorTab.Controls.Add(this.tabColorValuePanel);
			this.ColorTab.Controls.Add(this.TabColorSpectraPanel);
			this.ColorTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ColorTab.HorizontalText = false;
			this.ColorTab.Location = new System.Drawing.Point(0, 0);
			this.ColorTab.Name = "ColorTab";
			this.ColorTab.ReorderTabsEnabled = true;
			this.ColorTab.SelectedTabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
			this.ColorTab.SelectedTabIndex = 0;
			this.ColorTab.Size = new System.Drawing.Size(1472, 719);
			this.ColorTab.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
			this.ColorTab.TabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.ColorTab.TabIndex = 0;
			this.ColorTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabColorValue,
            this.TabColorSpectra});
			this.ColorTab.Text = "superTabControl1";
			// 
			// tabColorValuePanel
			// 
			this.tabColorValuePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabColorValuePanel.Location = new System.Drawing.Point(29, 0);
			this.tabColorValuePanel.Name = "tabColorValuePanel";
			this.tabColorValuePanel.Size = new System.Drawing.Size(1443, 719);
			this.tabColorValuePanel.TabIndex = 0;
			this.tabColorValuePanel.TabItem = this.tabColorValue;
			// 
			// tabColorValue
			// 
			this.tabColorValue.AttachedControl = this.tabColorValuePanel;
			this.tabColorValue.GlobalItem = false;
			this.tabColorValue.Name = "tabColorValue";
			this.tabColorValue.Text = "Color Value";
			// 
			// TabColorSpectraPanel
			// 
			this.TabColorSpectraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabColorSpectraPanel.Location = new System.Drawing.Point(29, 0);
			this.TabColorSpectraPanel.Name = "TabColorSpectraPanel";
			this.TabColorSpectraPanel.Size = new System.Drawing.Size(1443, 719);
			this.TabColorSpectraPanel.TabIndex = 1;
			this.TabColorSpectraPanel.TabItem = this.TabColorSpectra;
			// 
			// TabColorSpectra
			// 
			this.TabColorSpectra.AttachedControl = this.TabColorSpectraPanel;
			this.TabColorSpectra.GlobalItem = false;
			this.TabColorSpectra.Name = "TabColorSpectra";
			this.TabColorSpectra.Text = "Spectrum";
			// 
			// TabColor
			// 
			this.TabColor.AttachedControl = this.TabColorPanel;
			this.TabColor.GlobalItem = false;
			this.TabColor.Name = "TabColor";
			this.TabColor.Text = "Color Mode";
			// 
			// popupMenu1
			// 
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// barEditItem1
			// 
			this.barEditItem1.Caption = "bDetMode";
			this.barEditItem1.Edit = this.repositoryItemToggleSwitch2;
			this.barEditItem1.Id = 110;
			this.barEditItem1.Name = "barEditItem1";
			// 
			// DispTAbsX
			// 
			this.DispTAbsX.AutoSize = true;
			this.DispTAbsX.BackColor = System.Drawing.Color.Transparent;
			this.DispTAbsX.ForeColor = System.Drawing.Color.Blue;
			this.DispTAbsX.Location = new System.Drawing.Point(1101, 64);
			this.DispTAbsX.Name = "DispTAbsX";
			this.DispTAbsX.Size = new System.Drawing.Size(46, 15);
			this.DispTAbsX.TabIndex = 9;
			this.DispTAbsX.Text = "X : 500";
			// 
			// DispTAbsY
			// 
			this.DispTAbsY.AutoSize = true;
			this.DispTAbsY.BackColor = System.Drawing.Color.Transparent;
			this.DispTAbsY.ForeColor = System.Drawing.Color.Crimson;
			this.DispTAbsY.Location = new System.Drawing.Point(1096, 84);
			this.DispTAbsY.Name = "DispTAbsY";
			this.DispTAbsY.Size = new System.Drawing.Size(60, 15);
			this.DispTAbsY.TabIndex = 18;
			this.DispTAbsY.Text = "Y : 65535";
			// 
			// popupControlContainer1
			// 
			this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupControlContainer1.Controls.Add(this.simpleButton1);
			this.popupControlContainer1.Controls.Add(this.toggleSwitch1);
			this.popupControlContainer1.Controls.Add(this.radioGroup1);
			this.popupControlContainer1.Location = new System.Drawing.Point(6, 104);
			this.popupControlContainer1.Manager = this.barManager1;
			this.popupControlContainer1.Name = "popupControlContainer1";
			this.popupControlContainer1.Size = new System.Drawing.Size(266, 114);
			this.popupControlContainer1.TabIndex = 13;
			this.popupControlContainer1.Visible = false;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(140, 79);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(110, 26);
			this.simpleButton1.TabIndex = 2;
			this.simpleButton1.Text = "Dark File Load";
			// 
			// toggleSwitch1
			// 
			this.toggleSwitch1.Location = new System.Drawing.Point(143, 10);
			this.toggleSwitch1.MenuManager = this.barManager1;
			this.toggleSwitch1.Name = "toggleSwitch1";
			this.toggleSwitch1.Properties.OffText = "Open";
			this.toggleSwitch1.Properties.OnText = "Close";
			this.toggleSwitch1.Size = new System.Drawing.Size(120, 25);
			this.toggleSwitch1.TabIndex = 1;
			// 
			// radioGroup1
			// 
			this.radioGroup1.Location = new System.Drawing.Point(12, 6);
			this.radioGroup1.MenuManager = this.barManager1;
			this.radioGroup1.Name = "radioGroup1";
			this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroup1.Properties.Columns = 1;
			this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mechanical Shutter", false),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current Scan"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Optical Black"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "File")});
			this.radioGroup1.Size = new System.Drawing.Size(118, 100);
			this.radioGroup1.TabIndex = 0;
			// 
			// TestLable
			// 
			this.TestLable.AutoSize = true;
			this.TestLable.BackColor = System.Drawing.Color.Transparent;
			this.TestLable.ForeColor = System.Drawing.Color.Green;
			this.TestLable.Location = new System.Drawing.Point(1034, 64);
			this.TestLable.Name = "TestLable";
			this.TestLable.Size = new System.Drawing.Size(0, 15);
			this.TestLable.TabIndex = 9;
			this.TestLable.Visible = false;
			// 
			// DispRamanX
			// 
			this.DispRamanX.AutoSize = true;
			this.DispRamanX.ForeColor = System.Drawing.Color.Blue;
			this.DispRamanX.Location = new System.Drawing.Point(1094, 28);
			this.DispRamanX.Name = "DispRamanX";
			this.DispRamanX.Size = new System.Drawing.Size(46, 15);
			this.DispRamanX.TabIndex = 6;
			this.DispRamanX.Text = "X : 500";
			// 
			// DispRamanY
			// 
			this.DispRamanY.AutoSize = true;
			this.DispRamanY.ForeColor = System.Drawing.Color.Crimson;
			this.DispRamanY.Location = new System.Drawing.Point(1094, 53);
			this.DispRamanY.Name = "DispRamanY";
			this.DispRamanY.Size = new System.Drawing.Size(46, 15);
			this.DispRamanY.TabIndex = 6;
			this.DispRamanY.Text = "Y : 500";
			// 
			// Data
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1472, 882);
			this.Controls.Add(this.StartPopup);
			this.Controls.Add(this.SnapPopup);
			this.Controls.Add(this.DispTAbsY);
			this.Controls.Add(this.TestLable);
			this.Controls.Add(this.DispTAbsX);
			this.Controls.Add(this.SelectModeTab);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "Data";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Data_FormClosing);
			this.Load += new System.EventHandler(this.Data_Load);
			this.Enter += new System.EventHandler(this.Data_Enter);
			((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.legend1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).EndInit();
			this.toolstriTrendGraphMenu.ResumeLayout(false);
			this.toolstriTrendGraphMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SelectModeTab)).EndInit();
			this.SelectModeTab.ResumeLayout(false);
			this.TabScopePanel.ResumeLayout(false);
			this.TabScopePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerMainScope)).EndInit();
			this.SplitContainerMainScope.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GraphSplitPanel)).EndInit();
			this.GraphSplitPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RefPopup)).EndInit();
			this.RefPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RefGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DarkPopup)).EndInit();
			this.DarkPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sbnShutter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdShutterGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SM301V6Popup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapPopup)).EndInit();
			this.SnapPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SnapShotTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartPopup)).EndInit();
			this.StartPopup.ResumeLayout(false);
			this.StartPopup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmOverlayCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdStartModeGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TRAbsGraph)).EndInit();
			this.TabRamanPanel.ResumeLayout(false);
			this.RamanSplitContainer.Panel1.ResumeLayout(false);
			this.RamanSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RamanSplitContainer)).EndInit();
			this.RamanSplitContainer.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabSetRaman.ResumeLayout(false);
			this.tabSetRaman.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRamanLaserWL)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numIteration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFactor)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numXendRS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numXstartRS)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYendRS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numYstartRS)).EndInit();
			this.tabLibRaman.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressRamanMatching.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrRamanLib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRamanLib)).EndInit();
			this.RamanGraphsplitContainer.Panel1.ResumeLayout(false);
			this.RamanGraphsplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RamanGraphsplitContainer)).EndInit();
			this.RamanGraphsplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RamanGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).EndInit();
			this.splitContanerMiniGraph.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContanerMiniGraph)).EndInit();
			this.splitContanerMiniGraph.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WaveNoGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LaserCusor)).EndInit();
			this.TabColorPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ColorTab)).EndInit();
			this.ColorTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
			this.popupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
