/*
 * Drives the running program's screens through the shared fixture to check equipment groups end to
 * end: creating one in the wizard, saving, reloading, activating, running, deleting, and the
 * joined spectrum, dark, reference and properties of a merged group. Work on controls and static
 * program state goes through app.Ui, while presses that open a modal dialog go through app.Post so
 * the test thread can answer or wait. Each test runs inside WithGroups, which snapshots the group
 * file, the group list, the slots from 32 up and the members' dark flags, then puts them back in a
 * finally block. Restart replays how groups are loaded from the file into those slots, and
 * MemberPixel maps a group wavelength back to the member pixel that produced it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// Equipment groups: the USB SM240 (slot 0) and the SM301 (slot 30) as one tool, made in the
    /// explorer's Equipment Group List tab and opened with its Activation menu.
    /// </summary>
    [Collection("Program")]
    public class GroupTests
    {
        /// <summary>
        /// One fixture is shared by every class in the "Program" collection, so these tests act on
        /// the same running program and its static fields; xUnit runs the collection's classes one
        /// after another, and WithGroups undoes each test's changes for the next.
        /// </summary>
        private readonly ProgramFixture app;
        public GroupTests(ProgramFixture app) { this.app = app; }

        // A merged group in the layout of the group file, its members listed out of wavelength
        // order: the SM301 takes 1000-1400 nm, the SM240 400-800 nm. (The wizard splits only
        // members whose ranges overlap, which these two don't.)
        private const string MergedConfig = @"<Config Name=""Group Device List"">
  <GroupListCount>1</GroupListCount>
  <DevList1>
    <Name>Joined</Name>
    <AutoStart>False</AutoStart>
    <OverLapPlot>False</OverLapPlot>
    <SyncMode>True</SyncMode>
    <AutoDark>False</AutoDark>
    <SepaWL>0.0</SepaWL>
    <DevNum>2</DevNum>
    <DevList1-Dev0>CH#2 : SM301-N30100421;1000;1400</DevList1-Dev0>
    <DevList1-Dev1>CH#1 : SM240-U24017031;400;800</DevList1-Dev1>
  </DevList1>
</Config>";

        /// <summary>
        /// Read on the UI thread on every access, so it returns whatever explorer the static field
        /// holds at that moment.
        /// </summary>
        private SpectrometerExplorer Explorer { get { return app.Ui(() => MDIMainFrm.m_SpectrometerExplorer); } }

        /// <summary>
        /// Runs body, the members' own windows closed, and then puts back the group list, its file,
        /// the group slots and the members' dark correction.
        /// </summary>
        private void WithGroups(System.Action body)
        {
            // The members' own windows are closed before anything is saved or changed, so the body
            // starts with slots 0 and 30 free for a group.
            ReleaseMembers();
            string file = Path.Combine(app.Folder, "SMProMX_Group.config");
            // The file's text is kept as-is and written back last, even when the body throws.
            string savedFile = File.ReadAllText(file);
            // ToList copies the list, so the Clear in the finally block does not also empty this
            // saved copy.
            var savedList = app.Ui(() => MDIMainFrm.m_GroupDevList.ToList());
            // Every slot from 32 to the end of the array is saved as four boxed values, restored
            // by the same index in the loop below.
            var savedSlots = app.Ui(() => MDIMainFrm.m_properties.Skip(32).Select(p => new object[] { p.strModel, p.strSerial, p.strDeviceType, p.eCCDType }).ToArray());
            var savedDark = app.Ui(() => new[] { MDIMainFrm.m_properties[0].stdarkCorrection, MDIMainFrm.m_properties[30].stdarkCorrection });
            try { body(); }
            finally
            {
                app.Ui(() =>
                {
                    // Entries are null for groups whose window is not open; the snapshot is taken
                    // because closing a window clears its entry, as the wizard test checks.
                    foreach (GroupDataControl open in MDIMainFrm.m_GroupDataControl.Where(g => g != null).ToList()) open.Close();
                    // ToList is needed because closing a form removes it from
                    // Application.OpenForms, and changing a collection while enumerating it
                    // throws.
                    foreach (Form view in Application.OpenForms.OfType<popup.ViewDarkRef>().ToList()) view.Close();
                    MDIMainFrm.m_GroupDevList.Clear();
                    MDIMainFrm.m_GroupDevList.AddRange(savedList);
                    // savedSlots was taken from the same array, so its length matches the slots
                    // from 32 onward and index i maps to slot 32 + i.
                    for (int i = 0; i < savedSlots.Length; i++)
                    {
                        var p = MDIMainFrm.m_properties[32 + i];
                        p.strModel = (StringBuilder)savedSlots[i][0];
                        p.strSerial = (StringBuilder)savedSlots[i][1];
                        p.strDeviceType = (string)savedSlots[i][2];
                        p.eCCDType = (MDIMainFrm.CCDType)savedSlots[i][3];
                    }
                    MDIMainFrm.m_properties[0].stdarkCorrection = savedDark[0];
                    MDIMainFrm.m_properties[30].stdarkCorrection = savedDark[1];
                    // The tree is rebuilt only after the list and slots are restored, so it shows
                    // the groups as they were before the test.
                    MDIMainFrm.m_SpectrometerExplorer.GroupListCreate(true);
                });
                // Written outside the UI call, after the in-memory state is restored.
                File.WriteAllText(file, savedFile);
            }
        }

        /// <summary>
        /// What a restart does with the groups: the explorer's constructor reads the group file,
        /// gives each group its slot from 32 up and builds the group tree (replayed here, as the
        /// program runs only once per test run). The Equipment Group List tab is then shown.
        /// </summary>
        private void Restart()
        {
            app.Ui(() =>
            {
                // Emptied first, so groups left in memory by earlier steps do not sit beside the
                // ones the file gives.
                MDIMainFrm.m_GroupDevList.Clear();
                DeviceInit.m_xmlProperty.GroupDeviceInfoLoad();
                // Group i takes slot 32 + i, for example the first group slot 32 and the second
                // slot 33; its name goes into the serial field before the calibration and
                // properties for that slot are loaded.
                for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
                {
                    MDIMainFrm.m_properties[i + 32].strModel = new StringBuilder("Group Device");
                    MDIMainFrm.m_properties[i + 32].strSerial = new StringBuilder(MDIMainFrm.m_GroupDevList[i].Name);
                    MDIMainFrm.m_properties[i + 32].eCCDType = MDIMainFrm.CCDType.SP_HYBRID;
                    MDIMainFrm.m_properties[i + 32].strDeviceType = "Group Dev";
                    DeviceInit.m_xmlProperty.LoadIrradCal(i + 32);
                    DeviceInit.m_xmlProperty.LoadProperty(i + 32);
                }
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                explorer.GroupListCreate();
                // Switches the explorer to the group tab, where the group tree used by GroupMenu
                // and DeleteGroup is shown.
                Gui.Get<DevExpress.XtraTab.XtraTabControl>(explorer, "DeviceTabView").SelectedTabPage = Gui.Get<DevExpress.XtraTab.XtraTabPage>(explorer, "TabGroupView");
            });
        }

        /// <summary>Closes the members' own data windows, as the user does before grouping them.</summary>
        private void ReleaseMembers()
        {
            // Slot 0 holds the SM240 and slot 30 the SM301, the two members used throughout.
            foreach (int ch in new[] { 0, 30 })
            {
                Data member = app.Ui(() => MDIMainFrm.m_SpectraData[ch]);
                // No data window for the slot means there is nothing to release.
                if (member == null) continue;
                // A non-null ThreadData means acquisition is running; it is paused and awaited for
                // up to 10 seconds before the window is closed.
                if (app.Ui(() => member.pDataProcessing.ThreadData != null))
                {
                    app.Ui(() => Gui.Press(member, "bPause"));
                    app.Wait(10000, () => member.pDataProcessing.ThreadData == null);
                }
                // Only a window shown on its own is closed; one whose view parent is something
                // else is left alone.
                app.Ui(() => { if (MDIMainFrm.m_properties[ch].eViewParent == MDIMainFrm.ViewParent.Single) member.Close(); });
            }
        }

        /// <summary>Right-clicks the group in the tree and picks a menu item.</summary>
        private void GroupMenu(string group, string item)
        {
            app.Ui(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                // First throws when no node carries the group's name as its tag, which fails the
                // test early.
                var node = StartTests.All(explorer.SPGroupTree.Nodes).First(n => n.TagString == group);
                // The mouse-down handler is run so the context menu is set up for this node; the
                // item is pressed next, then the strip is closed so it does not stay open for
                // later steps.
                Gui.MouseDown(explorer, "SPGroupTree_MouseDown", explorer.SPGroupTree, node, MouseButtons.Right);
                Gui.Press(explorer, item);
                Gui.Get<ContextMenuStrip>(explorer, "GroupMenuStrip").Close();
            });
        }

        /// <summary>Selects the group in the tree, presses Delete and answers the message box; returns its text.</summary>
        private string DeleteGroup(string group)
        {
            app.Ui(() =>
            {
                var explorer = MDIMainFrm.m_SpectrometerExplorer;
                var node = StartTests.All(explorer.SPGroupTree.Nodes).First(n => n.TagString == group);
                // A left click selects the node so that Delete acts on this group.
                Gui.MouseDown(explorer, "SPGroupTree_MouseDown", explorer.SPGroupTree, node, MouseButtons.Left);
            });
            // Posted rather than run through app.Ui, because Delete shows a modal message box that
            // would block the call; AnswerMessageBox answers it and returns its text, and then the
            // press is awaited.
            IAsyncResult step = app.Post(() => Gui.Press(MDIMainFrm.m_SpectrometerExplorer, "GroupDelete"));
            string text = app.AnswerMessageBox();
            app.Wait(5000, () => step.IsCompleted);
            return text;
        }

        /// <summary>
        /// Returns the group's window from the slot matching its index in the group list, or null
        /// when activation made no window.
        /// </summary>
        private GroupDataControl Activate(string group)
        {
            GroupMenu(group, "GroupActivation");
            return app.Ui(() => MDIMainFrm.m_GroupDataControl[MDIMainFrm.m_GroupDevList.FindIndex(g => g.Name == group)]);
        }

        [Fact]
        public void WizardGroupIsSavedReloadedActivatedAndRuns()
        {
            WithGroups(() =>
            {
                Restart();
                // Posted because the wizard opens as a dialog that would block the UI call until
                // it closes; WaitForm returns the wizard once it is shown.
                IAsyncResult step = app.Post(() => Gui.Press(Explorer, "Group_Create"));
                var wizard = app.WaitForm<popup.wizardGroup>();
                var pages = app.Ui(() => Gui.Get<DevExpress.XtraWizard.WizardControl>(wizard, "GroupWizardpage"));
                app.Ui(() =>
                {
                    Gui.Get<DevExpress.XtraEditors.TextEdit>(wizard, "strGroupName").Text = "Lab";
                    Gui.Press(pages, "nextButton");
                    // The SM240 gets channel ID 1, the SM301 is added without one.
                    var devices = Gui.Get<ListView>(wizard, "ListDevice").Items.Cast<ListViewItem>().ToList();
                    // Selection is by item text, so only the SM240 is selected when the channel ID
                    // is assigned and only the SM301 when Add is pressed.
                    foreach (ListViewItem item in devices) item.Selected = item.Text == "SM240-U24017031";
                    Gui.Get<DevExpress.XtraEditors.TextEdit>(wizard, "strChID").Text = "1";
                    Gui.Press(wizard, "bChAssignment");
                    foreach (ListViewItem item in devices) item.Selected = item.Text == "SM301-N30100421";
                    Gui.Press(wizard, "btndevAdd");
                    Gui.Press(pages, "nextButton");
                    // The TIBCO, HSMS and SMB pages are hidden: the region page follows.
                    Assert.Equal("RegionSetPage", Gui.Get<Control>(pages, "selectedPage").Name);
                    Gui.Get<RadioButton>(wizard, "rbOverlap").Checked = true;
                    Gui.Press(pages, "nextButton");
                    Gui.Press(pages, "finishButton");
                });
                // The posted press returns only after the wizard closes, so this waits for the
                // dialog to end before its result is read.
                app.Wait(5000, () => step.IsCompleted);
                Assert.Equal(DialogResult.OK, app.Ui(() => wizard.DialogResult));
                string saved = File.ReadAllText(Path.Combine(app.Folder, "SMProMX_Group.config"));
                Assert.Contains("<Name>Lab</Name>", saved);
                // The channel ID shows as the "CH#1 : " prefix on the SM240's entry; the SM301,
                // added without an ID, has no prefix.
                Assert.Contains("<DevList1-Dev0>CH#1 : SM240-U24017031;", saved);
                Assert.Contains("<DevList1-Dev1>SM301-N30100421;", saved);

                // A second restart reads the group back from the file just saved, rather than from
                // the list in memory.
                Restart();
                app.Ui(() =>
                {
                    var node = StartTests.All(Explorer.SPGroupTree.Nodes).First(n => n.TagString == "Lab");
                    Assert.True(node.Enabled);
                    Assert.Equal(2, node.Nodes.Count);
                    var lab = MDIMainFrm.m_GroupDevList.Single(g => g.Name == "Lab");
                    Assert.True(lab.OverLapPlot && lab.AutoStart);
                    // Members resolve to slots 0 and 30 in the order they were added.
                    Assert.Equal(new[] { 0, 30 }, lab.DevInfo.Select(d => d.Channel));
                    Assert.All(lab.DevInfo, d => Assert.True(d.Connected));
                });

                // Auto start: the frame's start activates the group; Run plots one spectrum per member.
                app.Ui(() => Gui.Click(app.Frame, "MDIMainFrm_Shown"));
                // No activation menu is used here: the window exists only if the frame's start
                // activated the auto-start group.
                GroupDataControl group = app.Ui(() => MDIMainFrm.m_GroupDataControl[MDIMainFrm.m_GroupDevList.FindIndex(g => g.Name == "Lab")]);
                Assert.NotNull(group);
                // The activation refreshes the device tree: a USB device and the SPEA head keep their serial lines.
                foreach (string serial in new[] { "U24017031", "S40021103" })
                    Assert.StartsWith("Serial", app.Ui(() => StartTests.All(MDIMainFrm.m_SpectrometerExplorer.SPDeviceTree.Nodes).First(n => n.Text.Contains(serial)).Nodes[0].Text));
                app.Ui(() => Gui.Press(group, "bRun"));
                var graph = app.Ui(() => Gui.Get<ScatterGraph>(group, "OverlapGraph"));
                Func<double[][]> plotted = () => app.Ui(() => graph.Plots.Cast<ScatterPlot>().Select(p => p.GetYData()).ToArray());
                // Waits up to 20 seconds until every plot has points, that is, until each member
                // has delivered a spectrum.
                app.Wait(20000, () => graph.Plots.Cast<ScatterPlot>().All(p => p.GetYData().Length > 0));
                app.Ui(() =>
                {
                    Assert.True(group.Visible);
                    Assert.Equal("Lab", group.Text);
                    // One plot per member, with 2048 and 256 points; the first plot lies below 900
                    // nm and the second above 890 nm, so the SM240 plot comes first.
                    Assert.Equal(new[] { 2048, 256 }, graph.Plots.Cast<ScatterPlot>().Select(p => p.GetXData().Length));
                    Assert.True(graph.Plots[0].GetXData().Max() < 900 && graph.Plots[1].GetXData().Min() > 890);
                    Assert.True(group.RangeMin < 210 && group.RangeMax > 1600);
                });
                // Two snapshots taken 3 seconds apart must differ for each member, showing that
                // acquisition keeps running and not just one frame.
                double[][] first = plotted();
                app.Wait(3000);
                Assert.NotEqual(first[0], plotted()[0]);
                Assert.NotEqual(first[1], plotted()[1]);
                // An open group is not deleted: the refusal reads as a sentence.
                Assert.Contains("The group is open", DeleteGroup("Lab"));
                app.Ui(() => Gui.Press(group, "bStop"));
                app.Ui(() => group.Close());
                // Closing clears the window's entry; Lab is at index 0 because it is the only
                // group after the restart.
                Assert.Null(app.Ui(() => MDIMainFrm.m_GroupDataControl[0]));
                Assert.Equal(MDIMainFrm.ViewParent.None, app.Ui(() => MDIMainFrm.m_properties[30].eViewParent));

                // Deleted once closed, it stays deleted after the frame's closing save and a restart.
                Assert.Contains("Do you want to delete it?", DeleteGroup("Lab"));
                // Stands in for the save made when the frame closes, so the restart below reads
                // the file without Lab.
                app.Ui(() => DeviceInit.m_xmlProperty.GroupDeviceInfoSave());
                Restart();
                Assert.DoesNotContain(app.Ui(() => MDIMainFrm.m_GroupDevList.ToList()), g => g.Name == "Lab");
            });
        }

        /// <summary>
        /// Opens the merged group of MergedConfig, whose window is a Data window over the members'
        /// joined spectrum.
        /// </summary>
        private Data OpenMerged()
        {
            // Overwrites the group file with the merged group; WithGroups writes the earlier text
            // back afterwards.
            File.WriteAllText(Path.Combine(app.Folder, "SMProMX_Group.config"), MergedConfig);
            Restart();
            GroupDataControl group = Activate("Joined");
            Assert.NotNull(group);
            return app.Ui(() => group.m_GroupDataForm);
        }

        /// <summary>The member and its pixel of a group pixel, found by wavelength.</summary>
        private static Tuple<DataProcessing, int> MemberPixel(double wavelength)
        {
            // 900 nm splits the members, the SM240 covering 400-800 nm and the SM301 1000-1400 nm.
            // The index lookup uses exact equality, so only exact table wavelengths are found;
            // table index k maps to processing pixel dummyPixel + k, for example dummyPixel + 4
            // for the fifth table entry.
            int ch = wavelength < 900 ? 0 : 30;
            int k = Array.IndexOf(DeviceInit.m_CurrentData[ch].WLTable, wavelength);
            Assert.True(k >= 0);
            DataProcessing dp = MDIMainFrm.m_SpectraData[ch].pDataProcessing;
            return Tuple.Create(dp, dp.dummyPixel + k);
        }

        [Fact]
        public void MergedGroupShowsMembersRegionsJoinedInWavelengthOrder()
        {
            WithGroups(() =>
            {
                Data data = OpenMerged();
                app.Ui(() => Gui.Press(data, "bRun"));
                // Waits until the joined plot has points with a value above zero, not merely an
                // allocated array.
                app.Wait(20000, () => data.RealPlot.GetYData().Length > 0 && data.RealPlot.GetYData().Max() > 0);
                app.Wait(1000);
                app.Ui(() => Gui.Press(data, "bPause"));
                // stThGroup going false marks the end of the group's acquisition, so the values
                // compared below no longer change underneath the checks.
                app.Wait(10000, () => !data.pDataProcessing.stThGroup);
                app.Wait(1000);
                app.Ui(() =>
                {
                    double[] x = data.RealPlot.GetXData(), y = data.RealPlot.GetYData();
                    double[] sm240 = DeviceInit.m_CurrentData[0].WLTable.Where(w => w >= 400 && w <= 800).ToArray();
                    double[] sm301 = DeviceInit.m_CurrentData[30].WLTable.Where(w => w >= 1000 && w <= 1400).ToArray();
                    // The config lists the SM301 first, yet the expected axis puts the SM240's
                    // in-range wavelengths before the SM301's, so the join must sort by
                    // wavelength.
                    Assert.Equal(sm240.Concat(sm301), x);
                    for (int i = 0; i < x.Length; i++)
                    {
                        var member = MemberPixel(x[i]);
                        // Each joined value must equal, exactly, the member's final value at the
                        // matching pixel.
                        Assert.Equal(member.Item1.FinalDataArray[member.Item2], y[i]);
                    }
                });
            });
        }

        [Fact]
        public void MergedGroupDarkAndReferenceReachTheMembers()
        {
            WithGroups(() =>
            {
                Data data = OpenMerged();
                DataProcessing g = app.Ui(() => data.pDataProcessing);
                // The SM240 corrects its own dark, the SM301 leaves it to the group.
                app.Ui(() =>
                {
                    MDIMainFrm.m_properties[0].stdarkCorrection = true;
                    MDIMainFrm.m_properties[30].stdarkCorrection = false;
                    foreach (DataProcessing dp in new[] { g, MDIMainFrm.m_SpectraData[0].pDataProcessing, MDIMainFrm.m_SpectraData[30].pDataProcessing })
                    {
                        // Arrays are zeroed in the group and in both members, so a value above
                        // zero afterwards can only come from these scans.
                        Array.Clear(dp.darkArray, 0, dp.darkArray.Length);
                        Array.Clear(dp.refArray, 0, dp.refArray.Length);
                    }
                    Gui.Press(data, "btDarkScan");
                });
                // The button being enabled again marks the end of the dark scan, not just its
                // first data.
                app.Wait(20000, () => g.darkArray.Max() > 0 && data.btDarkScan.Enabled);
                app.Ui(() => Gui.Press(data, "btREFScan"));
                app.Wait(20000, () => g.refArray.Max() > 0 && data.btREFScan.Enabled);
                app.Ui(() =>
                {
                    // Index i walks the group's wavelength table, and the group's arrays are read
                    // at dummyPixel + i.
                    double[] x = DeviceInit.m_CurrentData[data.CurrentCh].WLTable;
                    for (int i = 0; i < x.Length; i++)
                    {
                        var member = MemberPixel(x[i]);
                        DataProcessing dp = member.Item1;
                        int k = member.Item2;
                        Assert.True(dp.darkArray[k] > 0 && dp.refArray[k] > 0);
                        // Below 900 nm the SM240, which corrects its own dark, leaves the group's
                        // dark at 0 and passes reference minus dark; for example reference 500 and
                        // dark 100 give 400. Above 900 nm the SM301's dark and reference reach the
                        // group unchanged.
                        if (x[i] < 900)
                        {
                            Assert.Equal(0, g.darkArray[g.dummyPixel + i]);
                            Assert.Equal(dp.refArray[k] - dp.darkArray[k], g.refArray[g.dummyPixel + i]);
                        }
                        else
                        {
                            Assert.Equal(dp.darkArray[k], g.darkArray[g.dummyPixel + i]);
                            Assert.Equal(dp.refArray[k], g.refArray[g.dummyPixel + i]);
                        }
                    }
                });
            });
        }

        [Fact]
        public void GroupPropertiesReachTheMembersAndAreSaved()
        {
            WithGroups(() =>
            {
                File.WriteAllText(Path.Combine(app.Folder, "SMProMX_Group.config"), MergedConfig);
                Restart();
                // As right after the start, before any group was picked.
                app.Ui(() => MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem = null);
                GroupMenu("Joined", "TsmGroupproperties");
                app.Ui(() =>
                {
                    var grid = MDIMainFrm.m_PropertiesWindow.DevProperties_bb;
                    Assert.IsType<PropertiesClass.GROUPPropertiesClass>(grid.SelectedObject);
                    Assert.Equal("Joined", Gui.GridText(grid, "Serial Name"));
                    Assert.Equal("Group Dev", Gui.GridText(grid, "Device Type"));
                    // Both members start false, so both being true afterwards shows that one grid
                    // change reached each member.
                    MDIMainFrm.m_properties[0].stdarkCorrection = MDIMainFrm.m_properties[30].stdarkCorrection = false;
                    Gui.SetGridValue(grid, "Dark Correction", true);
                    Assert.True(MDIMainFrm.m_properties[0].stdarkCorrection && MDIMainFrm.m_properties[30].stdarkCorrection);

                    // Closing the program saves the group slot; the next start loads it.
                    DeviceInit.m_xmlProperty.SaveProperty(32);
                    MDIMainFrm.m_properties[32].stdarkCorrection = false;
                    DeviceInit.m_xmlProperty.LoadProperty(32);
                    Assert.True(MDIMainFrm.m_properties[32].stdarkCorrection);
                });

                // With the group's window open, a record size of 2048 MB (2^31 bytes) is kept whole.
                GroupDataControl group = Activate("Joined");
                GroupMenu("Joined", "TsmGroupproperties");
                app.Ui(() =>
                {
                    var grid = MDIMainFrm.m_PropertiesWindow.DevProperties_bb;
                    // Both grid values are read first and put back at the end, so later tests see
                    // the grid as it was.
                    object mode = Gui.GridRow(grid, "Record Mode").Value, value = Gui.GridRow(grid, "Value").Value;
                    Gui.SetGridValue(grid, "Record Mode", MDIMainFrm.CRecordMode.DataSize);
                    Gui.SetGridValue(grid, "Value", 2048);
                    // 2048 × 1048576 = 2147483648, one above int.MaxValue (2147483647), so only a
                    // long keeps the size whole.
                    Assert.Equal(2048L * 1048576, group.m_GroupDataForm.pDataProcessing.RdFileSize);
                    Gui.SetGridValue(grid, "Record Mode", mode);
                    Gui.SetGridValue(grid, "Value", value);
                });
            });
        }
    }
}
