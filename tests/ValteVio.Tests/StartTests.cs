/*
 * Tests that drive the running ValteVio program through the shared ProgramFixture, doing every UI
 * read and write inside app.Ui. The first test checks the main frame's panels and the device tree
 * built from the settings. The second clicks a device in the explorer, edits it through the
 * properties grid, and saves and reloads its config file; a finally block puts every field, the
 * selection and the file back. The third copies the build output to a temporary folder, starts an
 * Ethernet device server and a second program process there, then watches the display for an
 * "Error" window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ValteVio.PropertiesClass;
using Xunit;

namespace ValteVio.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the ProgramFixture instance and are not run in parallel
    /// with each other.
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture app;
        public StartTests(ProgramFixture app) { this.app = app; }

        /// <summary>
        /// Walks the tree depth-first, yielding each node before its children, so devices nested
        /// under group nodes are found at any depth; an empty collection yields nothing.
        /// </summary>
        internal static IEnumerable<Node> All(NodeCollection nodes)
        {
            foreach (Node n in nodes)
            {
                yield return n;
                foreach (Node c in All(n.Nodes)) yield return c;
            }
        }

        [Fact]
        public void MainWindowShowsPanelsAndDeviceTreeFromSettings()
        {
            app.Ui(() =>
            {
                Assert.True(app.Frame.IsMdiContainer);
                Assert.True(MDIMainFrm.m_AnalExplorer.Visible && MDIMainFrm.m_PropertiesWindow.Visible);
                Assert.True(MDIMainFrm.m_AnalList.Visible && MDIMainFrm.m_ResultWin.Visible);
                // Only the node texts are kept, and each device is matched by a serial contained
                // in the text.
                var texts = All(MDIMainFrm.m_SpectrometerExplorer.SPDeviceTree.Nodes).Select(n => n.Text).ToList();
                // the Ethernet device of the shipped TCPDev.config, and the USB device the driver reports
                Assert.Contains(texts, t => t.Contains("E24002077"));
                Assert.Contains(texts, t => t.Contains("U24017031"));
                // The address is compared as text, so this relies on IPADDR.ToString giving the
                // dotted form.
                Assert.Equal("127.0.0.1", MDIMainFrm.m_properties[20].IPADDR.ToString());
            });
        }

        /// <summary>
        /// Same pre-order walk over property grid rows, starting with the item itself, so a label
        /// can be found under any category.
        /// </summary>
        private static IEnumerable<GridItem> All(GridItem item)
        {
            yield return item;
            foreach (GridItem c in item.GridItems)
                foreach (GridItem d in All(c)) yield return d;
        }

        /// <summary>
        /// A left click on a device in the explorer shows its settings in the properties window; a
        /// setting changed there is written to config\&lt;serial&gt;.config as the frame does for every
        /// device when it closes, and the next start reads it back.
        /// </summary>
        [Fact]
        public void SelectedDeviceShowsItsSettingsWhichAreSavedAndReadBack()
        {
            // Each case gives the node to click (matched by Name or by text), the m_properties
            // slot it must select, and the object type the grid must show.
            foreach (var (name, slot, grid) in new[] { ("U24017031", 0, typeof(SMPropertiesClass)), ("node_SIM", 31, typeof(SIMPropertiesClass)) })
            {
                // The serial is read before the click so the config path is known before anything
                // changes.
                string serial = app.Ui(() => MDIMainFrm.m_properties[slot].strSerial.ToString());
                string file = Path.Combine(app.Folder, "config", serial + ".config");
                // A null here means no file existed, and the finally block deletes the one the
                // save creates.
                string saved = File.Exists(file) ? File.ReadAllText(file) : null;
                int points = app.Ui(() => MDIMainFrm.m_properties[slot].Boxcar_Point);
                var fields = typeof(MDIMainFrm.Properties).GetFields();
                // Every public field of the slot is snapshotted by reflection so the finally block
                // can undo the edits and the load.
                object[] before = app.Ui(() => fields.Select(f => f.GetValue(MDIMainFrm.m_properties[slot])).ToArray());
                int selected = app.Ui(() => MDIMainFrm.SelDevIndex);
                try
                {
                    app.Ui(() =>
                    {
                        var explorer = MDIMainFrm.m_SpectrometerExplorer;
                        // First throws if no node matches, which fails the test.
                        var node = All(explorer.SPDeviceTree.Nodes).First(n => n.Name == name || n.Text.Contains(name));
                        Gui.MouseDown(explorer, "SPDeviceTree_MouseDown", explorer.SPDeviceTree, node, MouseButtons.Left);
                        var view = MDIMainFrm.m_PropertiesWindow.DevProperties_bb;
                        Assert.Equal(slot, MDIMainFrm.SelDevIndex);
                        Assert.IsType(grid, view.SelectedObject);
                        // SelectedGridItem can be any row, so climbing Parent reaches the root and
                        // the search covers every category.
                        GridItem root = view.SelectedGridItem;
                        while (root.Parent != null) root = root.Parent;
                        // Single also fails if the label appears twice.
                        Assert.Equal(serial, All(root).Single(i => i.Label == "Serial Name").Value.ToString());
                        GridItem boxcar = All(root).Single(i => i.Label == "BoxcarAVG Point");
                        Assert.Equal(points, boxcar.Value);
                        // The grid sets the value through the property's descriptor.
                        boxcar.PropertyDescriptor.SetValue(view.SelectedObject, points + 4);
                        // The grid's object must write through to the slot itself, not to a copy.
                        Assert.Equal(points + 4, MDIMainFrm.m_properties[slot].Boxcar_Point);
                        // An enum setting and a nested Raman setting are changed as well, so the
                        // round trip covers more than one kind of value.
                        MDIMainFrm.m_properties[slot].pREFERENCELab = MDIMainFrm.REFERENCELab.SetValue;
                        MDIMainFrm.m_properties[slot].RamanSetValue.BaseFittingMethod = MDIMainFrm.BaselineMethod.arPLS;
                        DeviceInit.m_xmlProperty.SaveProperty(slot);
                    });
                    // For example, with points at 5 the saved file must contain
                    // <BoxcarPnt>9</BoxcarPnt>.
                    Assert.Contains("<BoxcarPnt>" + (points + 4) + "</BoxcarPnt>", File.ReadAllText(file));
                    app.Ui(() =>
                    {
                        // The in-memory values are set to something else first, so only
                        // LoadProperty can bring the saved ones back.
                        MDIMainFrm.m_properties[slot].Boxcar_Point = points;
                        MDIMainFrm.m_properties[slot].pREFERENCELab = MDIMainFrm.REFERENCELab.PreviousValue;
                        MDIMainFrm.m_properties[slot].RamanSetValue.BaseFittingMethod = MDIMainFrm.BaselineMethod.airPLS;
                        DeviceInit.m_xmlProperty.LoadProperty(slot);
                        Assert.Equal(points + 4, MDIMainFrm.m_properties[slot].Boxcar_Point);
                        Assert.Equal(MDIMainFrm.REFERENCELab.SetValue, MDIMainFrm.m_properties[slot].pREFERENCELab);
                        Assert.Equal(MDIMainFrm.BaselineMethod.arPLS, MDIMainFrm.m_properties[slot].RamanSetValue.BaseFittingMethod);
                    });
                }
                finally
                {
                    app.Ui(() =>
                    {
                        // Writes back the snapshot field by field in declaration order, matching
                        // the array built from the same fields.
                        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(MDIMainFrm.m_properties[slot], before[i]);
                        MDIMainFrm.SelDevIndex = selected;
                        // Reshows the properties window for the previous selection after
                        // SelDevIndex is restored.
                        MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(selected);
                    });
                    // Restores the file's original text, or removes the file the test created.
                    if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
                }
            }
        }

        /// <summary>
        /// The program's start, in a process of its own, with its Ethernet device serving: a second
        /// Ethernet device listed after it holds the frame back until that device's window is made,
        /// so the first one answers before the frame has a handle. It connects with no box (the
        /// connect callback's Invoke found no handle, and its catch showed "not the registered
        /// device"). Addresses of its own keep the tests' program off its server.
        /// </summary>
        [Fact]
        public void EthernetDeviceAnsweringBeforeTheFrameIsUpShowsNoBox()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh folder per run keeps the copied program and its configs apart from the
            // fixture's folder.
            string folder = Path.Combine(Path.GetTempPath(), "ValteVio.Start." + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // The relative path is taken after the base directory, and its leading '/' is
                // stripped so Combine does not treat it as rooted.
                string copy = Path.Combine(folder, file.Substring(bin.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string conf = Path.Combine(folder, "Libraries", "devices.conf");
            // The server reads its address from devices.conf, so it and the first device in
            // TCPDev.config both use 127.0.0.3.
            File.WriteAllText(conf, File.ReadAllText(conf).Replace("address = 127.0.0.1", "address = 127.0.0.3"));
            File.WriteAllText(Path.Combine(folder, "TCPDev.config"), "<TCPDev><TCPDevNum>2</TCPDevNum>" +
                "<Dev1><TCPModel>SM240</TCPModel><DetectorType>SM240</DetectorType><TCPSerial>E24002077</TCPSerial><TCPIP>127.0.0.3</TCPIP></Dev1>" +
                "<Dev2><TCPModel>SPEA400A</TCPModel><DetectorType>SPEA400A</DetectorType><TCPSerial>S40055555</TCPSerial><TCPIP>127.0.0.4</TCPIP></Dev2></TCPDev>");

            // The server's output is redirected so the test can read it after the program has been
            // checked.
            Process server = Process.Start(new ProcessStartInfo(Path.Combine(folder, "Libraries", "EthernetSpectrometer")) { UseShellExecute = false, RedirectStandardOutput = true });
            // The working directory is the copy, so the program reads the rewritten configs.
            Process program = Process.Start(new ProcessStartInfo("mono", "ValteVio.exe") { WorkingDirectory = folder, UseShellExecute = false });
            try
            {
                // Polls up to 40 times at 500 ms, about 20 seconds, and stops early once a window
                // named "Error" is listed.
                for (int i = 0; i < 40 && !TopWindows().Contains("\"Error\""); i++) Thread.Sleep(500);
                Assert.DoesNotContain("\"Error\"", TopWindows());
                // A program that has already exited would also show no box, so it must still be
                // running.
                Assert.False(program.HasExited);
            }
            finally
            {
                // Kill is called only on a live process, and the server is stopped before its
                // folder is deleted.
                if (!program.HasExited) program.Kill();
                server.Kill();
                Directory.Delete(folder, true);
            }
            // The device was asked for its setup: the connection had begun.
            Assert.Contains("setup:", server.StandardOutput.ReadToEnd());
        }

        /// <summary>The titles of the display's top-level windows, as xwininfo lists them.</summary>
        private static string TopWindows()
        {
            // With -root -children, xwininfo lists the root window's direct children with their
            // names in quotes, which is what the "\"Error\"" search matches.
            using (Process list = Process.Start(new ProcessStartInfo("xwininfo", "-root -children") { UseShellExecute = false, RedirectStandardOutput = true }))
                return list.StandardOutput.ReadToEnd();
        }
    }
}
