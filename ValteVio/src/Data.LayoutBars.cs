/*
 * Configures the form's DevExpress menu, status and control bars, adding bar items with glyphs,
 * click handlers and drop-down popups.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Runtime.InteropServices;
using System.Timers;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;

namespace ValteVio
{
    public partial class Data
    {
        /// <summary>
        /// Dereferences every bar item and popup without creating them, so they must already exist;
        /// the item Ids set here stay below MaxItemId 146.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValteVio.Data));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            #region Barmanager Setting
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Toolbar", new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378")),
            new DevExpress.XtraBars.BarManagerCategory("Controlbar", new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078"), false),
            new DevExpress.XtraBars.BarManagerCategory("PJTbar", new System.Guid("9b59e003-3744-4333-a479-752a664dc4cc"))});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btSMSetup,
            this.btDarkScan,
            this.btREFScan,
            this.btMode,

            this.TS_Scope,
            this.TS_Color,
            this.TS_TR,
            this.TS_Abs,
            this.bTimeline,
            this.btFindPeak,
            this.bExport,
            this.bMAT,
            this.b3DView,
            this.bFilterWheel,
            this.strSimInfo,
            this.strSelModel,
            this.barprogressRun,
            this.barStaticItem3,
            this.barIntTimeStatus,
            this.bardarkstatus,
            this.strbarTime,
            this.bTEC,

            this.btnTEC,
            this.bTsmCF,
            this.btnBalance,
            this.WellCapMenu,
            this.btBalance,
            this.FilterWheel,
            this.btAutoScale,
            this.Reset,
            this.bNextRead,
            this.bRun,
            this.bPause,
            this.bRecord,
            this.PJTName,

            this.barHeaderItem1,
            this.EdMemo,
            this.barButtonItem12,
            this.barMultiViewMode,
            this.btnSplitScopeAbs,
            this.btnSplitScopeTR,
            this.btnSnapShot,
            this.barDarkMenu,


            this.WellCap,
            this.CbSelCFValue,
            this.CBFWPos,
            this.btnBalanceV6,
            this.bClipboard,
            this.bDetMode,
            this.barSubItem1,
            this.btnFileImport,
            this.btnSnapImport,
            this.barbtnAdvanced,
            this.barStartMenu,
            this.btnRamCtl,
            this.barRefMenu,
            this.barSetGainOffSet,
            this.barTECStatus,
            this.barrefstatus,
            this.barRMSStatus,
            this.btRaman,
            this.tsbtnSetScale});
            this.barManager1.MaxItemId = 146;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.repositoryItemComboBox1,
                        this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemProgressBar1,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemToggleSwitch1,
            this.repositoryItemMemoExEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemToggleSwitch2,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit4,
            this.repositoryItemTextEdit5});
            // 
            // bar1
            // 
            bar1.BarName = "Menu";
            bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(2660, 289);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btSMSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btDarkScan,true),  

            new DevExpress.XtraBars.LinkPersistInfo(this.barDarkMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btREFScan,true),

            new DevExpress.XtraBars.LinkPersistInfo(this.barRefMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btMode, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            
            new DevExpress.XtraBars.LinkPersistInfo(this.btRaman),

            new DevExpress.XtraBars.LinkPersistInfo(this.btnRamCtl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bTimeline,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btFindPeak,true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bTEC, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnBalance, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
             
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBalanceV6),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem1, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),


            new DevExpress.XtraBars.LinkPersistInfo(this.bExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.b3DView,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bMAT,true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bFilterWheel, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.bDetMode,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnAdvanced,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSetGainOffSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.strSimInfo)
            });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Tools";
            // 
            // btSMSetup
            // 
            this.btSMSetup.Caption = "ProPerties";
            this.btSMSetup.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btSMSetup.Glyph = ((System.Drawing.Image)(resources.GetObject("btSMSetup.Glyph")));
            this.btSMSetup.Id = 0;
            this.btSMSetup.Name = "btSMSetup";
            this.btSMSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSMSetup_Click);
            // 
            // btDarkScan
            // 
            this.btDarkScan.ActAsDropDown = true;
            this.btDarkScan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btDarkScan.Caption = "Dark";
            this.btDarkScan.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btDarkScan.Glyph = ((System.Drawing.Image)(resources.GetObject("btDarkScan.Glyph")));
            this.btDarkScan.Id = 1;
            this.btDarkScan.Name = "btDarkScan";
            this.btDarkScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDarkScan_Click);

            this.barDarkMenu.ActAsDropDown = true;
            this.barDarkMenu.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barDarkMenu.Caption = "Dark Menu";
            this.barDarkMenu.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.barDarkMenu.DropDownControl = this.DarkPopup;
            this.barDarkMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("barDarkMenu.Glyph")));
            this.barDarkMenu.Id = 104;
            this.barDarkMenu.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barDarkMenu.LargeGlyph")));
            this.barDarkMenu.Name = "barDarkMenu";

            // 
            // DarkPopup
            // 
            this.DarkPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DarkPopup.Controls.Add(this.btnDarkLoad);
            this.DarkPopup.Controls.Add(this.sbnShutter);
            this.DarkPopup.Controls.Add(this.rdShutterGroup);
            this.DarkPopup.Location = new System.Drawing.Point(3, 3);
            this.DarkPopup.Manager = this.barManager1;
            this.DarkPopup.Name = "DarkPopup";
            this.DarkPopup.Size = new System.Drawing.Size(266, 114);
            this.DarkPopup.TabIndex = 13;
            this.DarkPopup.Visible = false;
            //
            // btnDarkLoad
            //
            this.btnDarkLoad.Location = new System.Drawing.Point(140, 79);
            this.btnDarkLoad.Name = "btnDarkLoad";
            this.btnDarkLoad.Size = new System.Drawing.Size(110, 26);
            this.btnDarkLoad.TabIndex = 2;
            this.btnDarkLoad.Text = "Dark File Load";
            this.btnDarkLoad.Click += new System.EventHandler(this.btnDarkLoad_Click);
            // 
            // sbnShutter
            // 
            this.sbnShutter.EditValue = true;
            this.sbnShutter.Location = new System.Drawing.Point(143, 10);
            this.sbnShutter.MenuManager = this.barManager1;
            this.sbnShutter.Name = "sbnShutter";
            this.sbnShutter.Properties.OffText = "Open";
            this.sbnShutter.Properties.OnText = "Close";
            this.sbnShutter.Size = new System.Drawing.Size(150, 25);
            this.sbnShutter.TabIndex = 1;
            this.sbnShutter.EditValueChanged += new System.EventHandler(this.sbnShutter_EditValueChanged);
            // 
            // rdShutterGroup
            // 
            this.rdShutterGroup.Location = new System.Drawing.Point(12, 6);
            this.rdShutterGroup.MenuManager = this.barManager1;
            this.rdShutterGroup.Name = "rdShutterGroup";
            this.rdShutterGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdShutterGroup.Properties.Appearance.Options.UseBackColor = true;
            this.rdShutterGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdShutterGroup.Properties.Columns = 1;
            this.rdShutterGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mechanical Shutter", false),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current Scan"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Optical Black"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "File")});
            this.rdShutterGroup.Size = new System.Drawing.Size(118, 100);
            this.rdShutterGroup.TabIndex = 0;
            this.rdShutterGroup.SelectedIndexChanged += new System.EventHandler(this.rdShutterGroup_SelectedIndexChanged);


            // 
            // btREFScan
            // 
            this.btREFScan.Caption = "Reference";
            this.btREFScan.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btREFScan.Glyph = ((System.Drawing.Image)(resources.GetObject("btREFScan.Glyph")));
            this.btREFScan.Id = 11;
            this.btREFScan.Name = "btREFScan";
            this.btREFScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btREFScan_Click);

            this.barRefMenu.ActAsDropDown = true;
            this.barRefMenu.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barRefMenu.Caption = "Ref Menu";
            this.barRefMenu.DropDownControl = this.RefPopup;
            this.barRefMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefMenu.Glyph")));
            this.barRefMenu.Id = 130;
            this.barRefMenu.Name = "barRefMenu";

            // 
            // btMode
            // 
            this.btMode.Caption = "View Mode";
            this.btMode.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btMode.Glyph = ((System.Drawing.Image)(resources.GetObject("btMode.Glyph")));
            this.btMode.Id = 12;
            this.btMode.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barMultiViewMode),
            
            new DevExpress.XtraBars.LinkPersistInfo(this.TS_Scope),
            new DevExpress.XtraBars.LinkPersistInfo(this.TS_Color),
            new DevExpress.XtraBars.LinkPersistInfo(this.TS_TR),
            new DevExpress.XtraBars.LinkPersistInfo(this.TS_Abs)});
            this.btMode.Name = "btMode";

            this.btMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btMode_ButtonClick);
            // 
            // barMultiViewMode
            // 
            this.barMultiViewMode.Caption = "Split View Mode ";
            this.barMultiViewMode.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.barMultiViewMode.Glyph = ((System.Drawing.Image)(resources.GetObject("barMultiViewMode.Glyph")));
            this.barMultiViewMode.Id = 87;
            this.barMultiViewMode.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSplitScopeTR),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSplitScopeAbs)});
            this.barMultiViewMode.Name = "barMultiViewMode";
            // 
            // btnSplitScopeTR
            // 
            this.btnSplitScopeTR.Caption = "Scope + T/R";
            this.btnSplitScopeTR.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btnSplitScopeTR.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSplitScopeTR.Glyph")));
            this.btnSplitScopeTR.Id = 89;
            this.btnSplitScopeTR.Name = "btnSplitScopeTR";
            this.btnSplitScopeTR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSplitScopeTR_ItemClick);
            // 
            // btnSplitScopeAbs
            // 
            this.btnSplitScopeAbs.Caption = "Scope + Absorbance";
            this.btnSplitScopeAbs.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btnSplitScopeAbs.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSplitScopeAbs.Glyph")));
            this.btnSplitScopeAbs.Id = 88;
            this.btnSplitScopeAbs.Name = "btnSplitScopeAbs";
            this.btnSplitScopeAbs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSplitScopeAbs_ItemClick);
            // 
            // TS_Scope
            // 
            this.TS_Scope.Caption = "Scope Mode";
            this.TS_Scope.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.TS_Scope.Glyph = ((System.Drawing.Image)(resources.GetObject("TS_Scope.Glyph")));
            this.TS_Scope.Id = 13;
            this.TS_Scope.Name = "TS_Scope";
            this.TS_Scope.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TS_Scope_Click);
            //
            // TS_Color
            //
            this.TS_Color.Caption = "Color Mode";
            this.TS_Color.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.TS_Color.Glyph = ((System.Drawing.Image)(resources.GetObject("TS_Color.Glyph")));
            this.TS_Color.Id = 14;
            this.TS_Color.Name = "TS_Color";
            this.TS_Color.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TS_Color_Click);
            //
            // TS_TR
            //
            this.TS_TR.Caption = "T/R(%) Mode";
            this.TS_TR.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.TS_TR.Glyph = ((System.Drawing.Image)(resources.GetObject("TS_TR.Glyph")));
            this.TS_TR.Id = 15;
            this.TS_TR.Name = "TS_TR";
            this.TS_TR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TS_TR_Click);
            //
            // TS_Abs
            //
            this.TS_Abs.Caption = "Absorbance Mode";
            this.TS_Abs.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.TS_Abs.Glyph = ((System.Drawing.Image)(resources.GetObject("TS_Abs.Glyph")));
            this.TS_Abs.Id = 16;
            this.TS_Abs.Name = "TS_Abs";
            this.TS_Abs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TS_Abs_Click);

            // 
            // btRaman
            //             
            this.btRaman.Caption = "Raman";
            this.btRaman.Glyph = global::ValteVio.Properties.Resources.raman;
            this.btRaman.Id = 144;
            this.btRaman.Name = "btRaman";
            this.btRaman.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btRaman_ItemClick);

            // 
            // btnRamCtl
            // 
            this.btnRamCtl.Caption = "Onbaoard RAM Control";
            this.btnRamCtl.Glyph = global::ValteVio.Properties.Resources.ram48;
            this.btnRamCtl.Id = 129;
            this.btnRamCtl.Name = "btnRamCtl";
            this.btnRamCtl.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnRamCtl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRamCtl_ItemClick);


            //
            // bTimeline
            //
            this.bTimeline.Caption = "Time Line";
            this.bTimeline.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bTimeline.Glyph = ((System.Drawing.Image)(resources.GetObject("bTimeline.Glyph")));
            this.bTimeline.Id = 17;
            this.bTimeline.Name = "bTimeline";
            this.bTimeline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bTimeline_Click);
            // 
            // btFindPeak
            // 
            this.btFindPeak.Caption = "Find Peak";
            this.btFindPeak.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btFindPeak.Glyph = ((System.Drawing.Image)(resources.GetObject("btFindPeak.Glyph")));
            this.btFindPeak.Id = 19;
            this.btFindPeak.Name = "btFindPeak";
            this.btFindPeak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btFindPeak_Click);
            //
            // bTEC
            //
            this.bTEC.Caption = "TEC";
            this.bTEC.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bTEC.Glyph = ((System.Drawing.Image)(resources.GetObject("bTEC.Glyph")));
            this.bTEC.Id = 39;
            this.bTEC.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTEC),
            new DevExpress.XtraBars.LinkPersistInfo(this.bTsmCF)});
            this.bTEC.Name = "bTEC";
            //
            // btnTEC
            //
            this.btnTEC.Caption = "TEC OFF";
            this.btnTEC.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btnTEC.Id = 40;
            this.btnTEC.Name = "btnTEC";
            this.btnTEC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTEC_Click);
            //
            // bTsmCF
            //
            this.bTsmCF.Caption = "Capacity(10pF)";
            this.bTsmCF.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bTsmCF.Id = 41;
            this.bTsmCF.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CbSelCFValue)});
            this.bTsmCF.Name = "bTsmCF";
            // 
            // CbSelCFValue
            // 
            this.CbSelCFValue.Caption = "SelCFList";
            this.CbSelCFValue.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.CbSelCFValue.Id = 106;
            this.CbSelCFValue.Name = "CbSelCFValue";
            this.CbSelCFValue.Strings.AddRange(new object[] { "1 pF", "10 pF" });
            this.CbSelCFValue.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.CbSelCFValue_ListItemClick_1);
            // 
            // btnBalance
            // 
            this.btnBalance.Caption = "Balance";
            this.btnBalance.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btnBalance.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBalance.Glyph")));
            this.btnBalance.Id = 53;
            this.btnBalance.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.WellCapMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btBalance)});
            this.btnBalance.Name = "btnBalance";
            // 
            // WellCapMenu
            // 
            this.WellCapMenu.Caption = "Wellcap";
            this.WellCapMenu.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.WellCapMenu.Id = 54;
            this.WellCapMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.WellCap)});
            this.WellCapMenu.Name = "WellCapMenu";
            //
            // WellCap
            //
            this.WellCap.Caption = "WelCapList";
            this.WellCap.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.WellCap.Id = 105;
            this.WellCap.Name = "WellCap";
            this.WellCap.Strings.AddRange(new object[] { "1 pF", "4 pF", "7 pF", "10 pF", "11 pF", "14 pF", "17 pF", "20 pF" });
            this.WellCap.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.WellCap_ListItemClick);
            // 
            // btBalance
            // 
            this.btBalance.Caption = "start balancing";
            this.btBalance.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.btBalance.Id = 56;
            this.btBalance.Name = "btBalance";
            this.btBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btBalance_ButtonClick);
          
            // 
            // btnBalanceV6
            // 
            this.btnBalanceV6.ActAsDropDown = true;
            this.btnBalanceV6.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnBalanceV6.Caption = "Balance";
            this.btnBalanceV6.DropDownControl = this.SM301V6Popup;
            this.btnBalanceV6.Glyph = global::ValteVio.Properties.Resources.balance;
            this.btnBalanceV6.Id = 108;
            this.btnBalanceV6.Name = "btnBalanceV6";

            this.SM301V6Popup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SM301V6Popup.Location = new System.Drawing.Point(380, 1);
            this.SM301V6Popup.Manager = this.barManager1;
            this.SM301V6Popup.Name = "SM301V6Popup";
            this.SM301V6Popup.Size = new System.Drawing.Size(69, 114);
            this.SM301V6Popup.TabIndex = 13;
            this.SM301V6Popup.Visible = false;


            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Import";
            this.barSubItem1.Glyph = global::ValteVio.Properties.Resources.export_s48;
            this.barSubItem1.Id = 111;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFileImport),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSnapImport, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnFileImport
            // 
            this.btnFileImport.Caption = "File";
            this.btnFileImport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnFileImport.Glyph")));
            this.btnFileImport.Id = 112;
            this.btnFileImport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFileImport.LargeGlyph")));
            this.btnFileImport.Name = "btnFileImport";
            this.btnFileImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bImport_Click);
            // 
            // btnSnapImport
            // 
            this.btnSnapImport.ActAsDropDown = true;
            this.btnSnapImport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnSnapImport.Caption = "Snap Shot";
            this.btnSnapImport.DropDownControl = this.SnapPopup;
            this.btnSnapImport.Id = 113;
            this.btnSnapImport.Name = "btnSnapImport";


            this.SnapPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SnapPopup.Controls.Add(this.SnapShotTree);
            this.SnapPopup.Controls.Add(this.btnSnapCancle);
            this.SnapPopup.Controls.Add(this.SnapImport);
            this.SnapPopup.Location = new System.Drawing.Point(634, 101);
            this.SnapPopup.Name = "SnapPopup";
            this.SnapPopup.Size = new System.Drawing.Size(265, 247);
            this.SnapPopup.TabIndex = 13;
            this.SnapPopup.Visible = false;
            this.SnapPopup.Popup += new System.EventHandler(this.SnapPopup_Popup);

            // 
            // SnapShotTree
            // 
            this.SnapShotTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SnapShotTree.AllowDrop = true;
            this.SnapShotTree.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.SnapShotTree.BackgroundStyle.Class = "TreeBorderKey";
            this.SnapShotTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SnapShotTree.CellEdit = true;
            this.SnapShotTree.ColumnsVisible = false;
            this.SnapShotTree.Dock = System.Windows.Forms.DockStyle.Top;

            this.SnapShotTree.DragDropEnabled = false;
            this.SnapShotTree.DragDropNodeCopyEnabled = false;
            this.SnapShotTree.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.SnapShotTree.GridColumnLines = false;
            this.SnapShotTree.Location = new System.Drawing.Point(0, 0);
            this.SnapShotTree.MultiSelect = true;
            this.SnapShotTree.Name = "SnapShotTree";
            node2.Editable = false;
            node2.Expanded = true;
            node2.ImageIndex = 5;
            node2.Name = "node2";
            node2.Text = "SnapShot";
            this.SnapShotTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            node2});
            this.SnapShotTree.NodesConnector = nodeConnector2;
            this.SnapShotTree.NodeStyle = elementStyle2;
            this.SnapShotTree.PathSeparator = ";";
            this.SnapShotTree.SelectionPerCell = true;
            this.SnapShotTree.Size = new System.Drawing.Size(265, 130);
            this.SnapShotTree.Styles.Add(elementStyle2);
            this.SnapShotTree.Styles.Add(elementStyle1);
            this.SnapShotTree.Styles.Add(elementStyle3);
            this.SnapShotTree.Styles.Add(elementStyle4);
            this.SnapShotTree.Styles.Add(elementStyle5);
            this.SnapShotTree.TabIndex = 7;
            this.SnapShotTree.Text = "advTree1";
            this.SnapShotTree.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.SnapShotTree_NodeMouseDown);
            
            // 
            // 
            // 
            nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // 
            // 
            elementStyle2.Class = "";
            elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle2.Name = "elementStyle2";
            elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // 
            // 
            elementStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            elementStyle1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            elementStyle1.BackColorGradientAngle = 90;
            elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderBottomWidth = 1;
            elementStyle1.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle1.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderLeftWidth = 1;
            elementStyle1.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderRightWidth = 1;
            elementStyle1.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderTopWidth = 1;
            elementStyle1.Class = "";
            elementStyle1.CornerDiameter = 4;
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Description = "Blue";
            elementStyle1.Name = "elementStyle1";
            elementStyle1.PaddingBottom = 1;
            elementStyle1.PaddingLeft = 1;
            elementStyle1.PaddingRight = 1;
            elementStyle1.PaddingTop = 1;
            elementStyle1.TextColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            elementStyle3.BackColorGradientAngle = 90;
            elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderBottomWidth = 1;
            elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderLeftWidth = 1;
            elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderRightWidth = 1;
            elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderTopWidth = 1;
            elementStyle3.Class = "";
            elementStyle3.CornerDiameter = 4;
            elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle3.Description = "Blue";
            elementStyle3.Name = "elementStyle3";
            elementStyle3.PaddingBottom = 1;
            elementStyle3.PaddingLeft = 1;
            elementStyle3.PaddingRight = 1;
            elementStyle3.PaddingTop = 1;
            elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
            elementStyle4.BackColorGradientAngle = 90;
            elementStyle4.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderBottomWidth = 1;
            elementStyle4.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle4.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderLeftWidth = 1;
            elementStyle4.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderRightWidth = 1;
            elementStyle4.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderTopWidth = 1;
            elementStyle4.Class = "";
            elementStyle4.CornerDiameter = 4;
            elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle4.Description = "BlueLight";
            elementStyle4.Name = "elementStyle4";
            elementStyle4.PaddingBottom = 1;
            elementStyle4.PaddingLeft = 1;
            elementStyle4.PaddingRight = 1;
            elementStyle4.PaddingTop = 1;
            elementStyle4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
            // 
            // 
            // 
            elementStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(151)))));
            elementStyle5.BackColorGradientAngle = 90;
            elementStyle5.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle5.BorderBottomWidth = 1;
            elementStyle5.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle5.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle5.BorderLeftWidth = 1;
            elementStyle5.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle5.BorderRightWidth = 1;
            elementStyle5.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle5.BorderTopWidth = 1;
            elementStyle5.Class = "";
            elementStyle5.CornerDiameter = 4;
            elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle5.Description = "Red";
            elementStyle5.Name = "elementStyle5";
            elementStyle5.PaddingBottom = 1;
            elementStyle5.PaddingLeft = 1;
            elementStyle5.PaddingRight = 1;
            elementStyle5.PaddingTop = 1;
            elementStyle5.TextColor = System.Drawing.Color.Black;

            //
            // btnSnapCancle
            //
            this.btnSnapCancle.Location = new System.Drawing.Point(109, 211);
            this.btnSnapCancle.Name = "btnSnapCancle";
            this.btnSnapCancle.Size = new System.Drawing.Size(70, 26);
            this.btnSnapCancle.TabIndex = 2;
            this.btnSnapCancle.Text = "Cancel";
            this.btnSnapCancle.Click += new System.EventHandler(this.btnSnapCancle_Click);
            //
            // SnapImport
            //
            this.SnapImport.Location = new System.Drawing.Point(184, 211);
            this.SnapImport.Name = "SnapImport";
            this.SnapImport.Size = new System.Drawing.Size(70, 26);
            this.SnapImport.TabIndex = 2;
            this.SnapImport.Text = "Import";
            this.SnapImport.Click += new System.EventHandler(this.SnapImport_Click);

            // 
            // bExport
            // 
            this.bExport.Caption = "Export";
            this.bExport.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bExport.Glyph = ((System.Drawing.Image)(resources.GetObject("bExport.Glyph")));
            this.bExport.Id = 23;
            this.bExport.Name = "bExport";
            this.bExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bExport_Click);
            //
            //b3DView
            //
            this.b3DView.Caption = "3D Graph";
            this.b3DView.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.b3DView.Glyph = ((System.Drawing.Image)(resources.GetObject("b3DView.Glyph")));
            this.b3DView.Id = 25;
            this.b3DView.Name = "b3DView";
            toolTipTitleItem1.Text = "3D Graph";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "실시간 스펙트럼 데이터를 Time, Wavelength, Intensity 의 x,y,z 축으로 3D Graph를 표현합니다. \r\n";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.b3DView.SuperTip = superToolTip1;
            this.b3DView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.b3DView_Click);
            // 
            // bMAT
            // 
            this.bMAT.Caption = "Material Lib";
            this.bMAT.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bMAT.Glyph = ((System.Drawing.Image)(resources.GetObject("bMAT.Glyph")));
            this.bMAT.Id = 24;
            this.bMAT.Name = "bMAT";
            this.bMAT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bMAT_Click);
            // 
            // bFilterWheel
            // 
            this.bFilterWheel.Caption = "barSubItem2";
            this.bFilterWheel.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.bFilterWheel.Glyph = ((System.Drawing.Image)(resources.GetObject("bFilterWheel.Glyph")));
            this.bFilterWheel.Id = 27;
            this.bFilterWheel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.FilterWheel)});
            this.bFilterWheel.Name = "bFilterWheel";
            // 
            // FilterWheel
            // 
            this.FilterWheel.Caption = "Position";
            this.FilterWheel.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.FilterWheel.Id = 58;
            this.FilterWheel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.CBFWPos)});
            this.FilterWheel.Name = "FilterWheel";
            // 
            // CBFWPos
            // 
            this.CBFWPos.Caption = "FilterWheelList";
            this.CBFWPos.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.CBFWPos.Id = 107;
            this.CBFWPos.Name = "CBFWPos";
            this.CBFWPos.Strings.AddRange(new object[] { "Position1", "Position2", "Position3", "Position4", "Position5", "Position6" });
            //
            // bDetMode
            //
            this.bDetMode.Caption = "bDetMode";
            this.bDetMode.Edit = this.repositoryItemToggleSwitch2;
            this.bDetMode.Id = 110;
            this.bDetMode.Name = "bDetMode";
            // 
            // repositoryItemToggleSwitch2
            // 
            this.repositoryItemToggleSwitch2.AutoHeight = false;
            this.repositoryItemToggleSwitch2.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.repositoryItemToggleSwitch2.Name = "repositoryItemToggleSwitch2";
            this.repositoryItemToggleSwitch2.OffText = "SINGLE";
            this.repositoryItemToggleSwitch2.OnText = "SCAN";
            //
            // barbtnAdvanced
            //
            this.barbtnAdvanced.Caption = "Advanced";
            this.barbtnAdvanced.Glyph = ((System.Drawing.Image)(resources.GetObject("barbtnAdvanced.Glyph")));
            this.barbtnAdvanced.Id = 126;
            this.barbtnAdvanced.Name = "barbtnAdvanced";
            this.barbtnAdvanced.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAdvanced_ItemClick);
            // 
            // barSetGainOffSet
            // 
            this.barSetGainOffSet.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSetGainOffSet.Caption = "barButtonItem1";
            this.barSetGainOffSet.Glyph = ((System.Drawing.Image)(resources.GetObject("barSetGainOffSet.Glyph")));
            this.barSetGainOffSet.Id = 131;
            this.barSetGainOffSet.Name = "barSetGainOffSet";
            this.barSetGainOffSet.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barSetGainOffSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSetGainOffSet_ItemClick);
            // 
            // strSimInfo
            // 
            this.strSimInfo.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.strSimInfo.Caption = "SimInfo";
            this.strSimInfo.CategoryGuid = new System.Guid("f2e9ba16-3649-410a-aeb7-dff7be72d378");
            this.strSimInfo.Id = 29;
            this.strSimInfo.Name = "strSimInfo";
            this.strSimInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // DataStatus
            // 
            DataStatus.BarName = "Status bar";
            DataStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            DataStatus.DockCol = 0;
            DataStatus.DockRow = 0;
            DataStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            DataStatus.HideWhenMerging = DevExpress.Utils.DefaultBoolean.False;
            DataStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            	new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.strSelModel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(this.barprogressRun),
                new DevExpress.XtraBars.LinkPersistInfo(this.strbarTime),
                new DevExpress.XtraBars.LinkPersistInfo(this.bardarkstatus),
                new DevExpress.XtraBars.LinkPersistInfo(this.barrefstatus),
                new DevExpress.XtraBars.LinkPersistInfo(this.barTECStatus),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barIntTimeStatus, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(this.barRMSStatus, true)});
            DataStatus.OptionsBar.AllowQuickCustomization = false;
            DataStatus.OptionsBar.DisableClose = true;
            DataStatus.OptionsBar.DisableCustomization = true;
            DataStatus.OptionsBar.DrawBorder = false;
            DataStatus.OptionsBar.UseWholeRow = true;
            DataStatus.Text = "Status bar";
            // 
            // strSelModel
            // 
            this.strSelModel.Caption = "Northwind Optics";
            this.strSelModel.Glyph = ((System.Drawing.Image)(resources.GetObject("strSelModel.Glyph")));
            this.strSelModel.Id = 30;
            this.strSelModel.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("strSelModel.LargeGlyph")));
            this.strSelModel.Name = "strSelModel";
            this.strSelModel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barprogressRun
            // 
            this.barprogressRun.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            this.barprogressRun.Caption = "ProgressRun";
            this.barprogressRun.Edit = this.repositoryItemProgressBar1;
            this.barprogressRun.EditHeight = 22;
            this.barprogressRun.EditValue = "50";
            this.barprogressRun.Id = 32;
            this.barprogressRun.Name = "barprogressRun";
            this.barprogressRun.Tag = "";
            this.barprogressRun.Width = 138;
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repositoryItemProgressBar1.DisplayFormat.FormatString = "STOP";
            this.repositoryItemProgressBar1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.repositoryItemProgressBar1.EndColor = System.Drawing.Color.Empty;
            this.repositoryItemProgressBar1.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.repositoryItemProgressBar1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.repositoryItemProgressBar1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar1.MaxHeight = 22;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ProgressPadding = new System.Windows.Forms.Padding(2);
            this.repositoryItemProgressBar1.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = System.Drawing.Color.Green;
            this.repositoryItemProgressBar1.Step = 1;
            // 
            // strbarTime
            // 
            this.strbarTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.strbarTime.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.strbarTime.Caption = "Acq : 0ms";
            this.strbarTime.Id = 38;
            this.strbarTime.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("strbarTime.LargeGlyph")));
            this.strbarTime.Name = "strbarTime";
            this.strbarTime.TextAlignment = System.Drawing.StringAlignment.Near;
            this.strbarTime.Width = 80;
            // 
            // bardarkstatus
            // 
            this.bardarkstatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bardarkstatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bardarkstatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bardarkstatus.Caption = "DARK OFF";
            this.bardarkstatus.Id = 37;
            this.bardarkstatus.Name = "bardarkstatus";
            this.bardarkstatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.bardarkstatus.Width = 90;
            // 
            // barrefstatus
            // 
            this.barrefstatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barrefstatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barrefstatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.barrefstatus.Caption = "REF OFF";
            this.barrefstatus.Id = 138;
            this.barrefstatus.Name = "barrefstatus";
            this.barrefstatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.barrefstatus.Width = 90;
            // 
            // barTECStatus
            // 
            this.barTECStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barTECStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barTECStatus.Caption = "TEC OFF";
            this.barTECStatus.Id = 135;
            this.barTECStatus.ItemAppearance.Normal.BackColor = System.Drawing.Color.DimGray;
            this.barTECStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.barTECStatus.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barTECStatus.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barTECStatus.Name = "barTECStatus";
            this.barTECStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barIntTimeStatus
            // 
            this.barIntTimeStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barIntTimeStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barIntTimeStatus.Caption = "IntTime";
            this.barIntTimeStatus.Glyph = ((System.Drawing.Image)(resources.GetObject("barIntTimeStatus.Glyph")));
            this.barIntTimeStatus.Id = 35;
            this.barIntTimeStatus.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barIntTimeStatus.LargeGlyph")));
            this.barIntTimeStatus.Name = "barIntTimeStatus";

            this.barIntTimeStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barRMSStatus
            // 
            this.barRMSStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barRMSStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barRMSStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.barRMSStatus.Caption = "View RMS";
            this.barRMSStatus.Id = 139;
            this.barRMSStatus.Name = "barRMSStatus";
            this.barRMSStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.barRMSStatus.Width = 180;

            #endregion
            // 
            // ControlBar
            // 
            ControlBar.BarName = "Control Bar";
            ControlBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Floating | DevExpress.XtraBars.BarCanDockStyle.Top;
            ControlBar.DockCol = 0;
            ControlBar.DockRow = 1;
            ControlBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            ControlBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btAutoScale, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.Reset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsbtnSetScale),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bNextRead, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bRun, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStartMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bPause, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bRecord, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSnapShot, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bClipboard,true)});
            ControlBar.OptionsBar.AllowQuickCustomization = false;
            ControlBar.OptionsBar.DisableClose = true;
            ControlBar.Text = "Control Bar";
            // 
            // btAutoScale
            // 
            this.btAutoScale.Caption = "AutoScale";
            this.btAutoScale.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.btAutoScale.Glyph = ((System.Drawing.Image)(resources.GetObject("btAutoScale.Glyph")));
            this.btAutoScale.Id = 60;
            this.btAutoScale.Name = "btAutoScale";
            this.btAutoScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AutoScale_Click);
            // 
            // Reset
            // 
            this.Reset.Caption = "Reset";
            this.Reset.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.Reset.Glyph = ((System.Drawing.Image)(resources.GetObject("Reset.Glyph")));
            this.Reset.Id = 61;
            this.Reset.Name = "Reset";
            this.Reset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Reset_Click);
            //
            //tsbtnSetScale
            //
            this.tsbtnSetScale.Caption = "Set Manual Scale";
            this.tsbtnSetScale.Glyph = global::ValteVio.Properties.Resources.ManualScale24;
            this.tsbtnSetScale.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("tsbtnSetScale.GlyphDisabled")));
            this.tsbtnSetScale.Id = 145;
            this.tsbtnSetScale.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsbtnSetScale.LargeGlyph")));
            this.tsbtnSetScale.Name = "tsbtnSetScale";
            toolTipItem2.Text = "Set Manual Scale";
            superToolTip2.Items.Add(toolTipItem2);
            this.tsbtnSetScale.SuperTip = superToolTip2;
        }


    }
}
