/*
 * Keeps named PPID recipes for every channel of one device group and stores them as JSON. Each
 * recipe holds an SVID ID, a watch-list entry and a description for each of SVID_COUNT slots.
 * initChannel builds one channel button and one RecipePage per DevInfo entry. DGVRecipeInit then
 * fills the shared PPID grid from the saved file, or from one Default recipe per channel. Clicking
 * a channel button or a grid row calls SVIDValueChange, which copies that channel's descriptions
 * and dates into the grid and the chosen PPID's watch list into the channel's RecipePage grid.
 * Adding or deleting a PPID changes every channel's list at the same index, refreshes each page
 * with setSVID and rewrites the whole file through SaveRecipe; GroupDevIndex and SelPPIDIndex
 * carry the current channel and row between these handlers.
 */
#region Using_Directives
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using ValteVio.SP_Analisys;
using System.Xml.Serialization;
using Newtonsoft.Json;
#endregion

namespace ValteVio.ZENMEZO
{
    /// <summary>
    /// Recipe editor for one device group: one channel button and one RecipePage per DevInfo entry,
    /// plus a PPID grid shared by all channels. Row i of DGVPPID and PPIDRecipe[i] of every channel
    /// name the same PPID; row 0 is Default, and listPPID[i - 1] matches row i.
    /// </summary>
    public class HSMS_Recipe : UserControl
    {
        /// <summary>
        /// One channel's PPID list in grid-row order; GroupRecipe holds one of these per channel,
        /// and the JSON file is the array of them.
        /// </summary>
        public struct DevRecipe
        {
            public List<PPIDDRCP> PPIDRecipe;
        }

        /// <summary>
        /// One PPID's settings on one channel; the three arrays are parallel, so slot i of each
        /// describes the same SVID, and every array built in this class is SVID_COUNT long.
        /// </summary>
        public struct PPIDDRCP
        {
            public string PPID;                 // PPID
            public string PPIDDesciption;       // Description
            public DateTime lastModify;          // LastModify
            public string[] SVID_ID;              // SVID ID
            public string[] SVID_WL;            // Watchlist array
            public string[] SVIDDescription;   // Default SVID Description
        }

        /// <summary>
        /// PPID names other than Default, in grid order from row 1; the add and delete dialogs
        /// receive this same list instance.
        /// </summary>
        private List<string> listPPID = new List<string>();
        /// <summary>
        /// Grid row of the chosen PPID, shared by all channels and used as the PPIDRecipe index for
        /// whichever channel is shown.
        /// </summary>
        public int SelPPIDIndex = 0;
        /// <summary>
        /// Static, so a change affects every instance; arrays read from a file must hold at least
        /// this many entries, because SVIDValueChange reads SVID_COUNT of them.
        /// </summary>
        public static int SVID_COUNT = 20;
        /// <summary>
        /// Active channel index, set by Selection_Channel; it starts at 0 to match the channel that
        /// initChannel highlights.
        /// </summary>
        private int GroupDevIndex = 0;
        /// <summary>
        /// Its m_GroupDevList gives the channel count through DevInfo.Length and the recipe file
        /// name through Name.
        /// </summary>
        public GroupDataControl pParrent;
        private XtraTabPage[] TabRcpPage;
        public RecipePage[] m_rcpPage;
        private SimpleButton[] chButton;
        /// <summary>
        /// Indexed like m_rcpPage and chButton; it stays null until DGVRecipeInit runs.
        /// </summary>
        public DevRecipe[] GroupRecipe;

        private XtraTabControl RcpTabControl;
        private Button btnAddPPID;
        private Button btnDelPPID;
        public DataGridView DGVPPID;
        private System.ComponentModel.IContainer components = null;

        public HSMS_Recipe()
        {
            InitializeComponent();
        }

        private void HSMS_Recipe_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// pParrent must be set before this runs, and DGVRecipeInit must run after it because that
        /// method uses m_rcpPage. Each DevName must contain a ':'; the text before it becomes the
        /// large label and tab title, the text after it the small second line.
        /// </summary>
        public void initChannel()
        {
            int posX = 12;

            int cnt = pParrent.m_GroupDevList.DevInfo.Length;

            TabRcpPage = new XtraTabPage[cnt];
            m_rcpPage = new RecipePage[cnt];

            chButton = new SimpleButton[cnt];
            for (int i = 0; i < cnt; i++)
            {
                chButton[i] = new SimpleButton();                
                // HTML drawing lets the <b>, <size> and </br> tags in the text below render as
                // formatting and a line break.
                chButton[i].AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
                chButton[i].Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                chButton[i].Location = new Point(posX, 15);

                string[] strAddressVal;
                strAddressVal = string.Format("CH {0} : SM245-KSP12345678", (i + 1)).Split(':');
                if (i < pParrent.m_GroupDevList.DevInfo.Length)
                    strAddressVal = pParrent.m_GroupDevList.DevInfo[i].DevName.Split(':');

                // Example: a DevName "CH 1 : X" splits into "CH 1 " and " X", giving a bold
                // size-18 "CH 1" above a bold size-7 "X".
                string strText = "<b><size=18>" + strAddressVal[0].Trim() + "</b></br>"
                              + "<b><size=7>" + strAddressVal[1].Trim() + "</b>";
                chButton[i].Text = strText;                
                // Selection_Channel reads this back as the channel index.
                chButton[i].Tag = i;

                // CalcBestSize measures the two-line HTML text, so each button fits its own label
                // and the widths can differ between channels.
                Size sz = chButton[i].CalcBestSize();
                chButton[i].Width = sz.Width;
                chButton[i].Height = sz.Height;
                // Buttons run left to right from x = 12 with a 5 px gap.
                posX = posX + sz.Width + 5;

                // All buttons share one handler, which tells them apart by Tag.
                chButton[i].Click += new EventHandler(Selection_Channel);
                this.Controls.Add(chButton[i]);


                TabRcpPage[i] = new XtraTabPage();

                m_rcpPage[i] = new RecipePage(pParrent.m_GroupDevList.DevInfo[i].DevName,
                                              pParrent.m_GroupDevList.DevInfo[i].Channel, i);

                // The back link is set only after the constructor has returned.
                m_rcpPage[i].pParent = this;
                m_rcpPage[i].Dock = System.Windows.Forms.DockStyle.Fill;

                // Tab headers are hidden in InitializeComponent, so pages change only through
                // SelectedTabPageIndex; the title repeats the button's large label.
                TabRcpPage[i].Text = strAddressVal[0].Trim();
                RcpTabControl.TabPages.Add(TabRcpPage[i]);
                TabRcpPage[i].Controls.Add(m_rcpPage[i]);
            }

            // With no channels, no button is highlighted and no tab is selected.
            if (cnt > 0)
            {
                chButton[0].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                chButton[0].Appearance.BackColor = Color.DarkGreen;
                chButton[0].ForeColor = Color.White;
                RcpTabControl.SelectedTabPageIndex = 0;
            }
        }

        /// <summary>
        /// Builds four columns (status image, PPID, description, date), loads the recipes and
        /// selects row 0; a second call would add a second set of columns.
        /// </summary>
        public void DGVRecipeInit()
        {
            int cnt = pParrent.m_GroupDevList.DevInfo.Length;

            // NullValue = null makes cells without an image draw empty instead of the grid's
            // default error image.
            DataGridViewImageColumn btnRead = new DataGridViewImageColumn
            {
                DefaultCellStyle = { NullValue = null },
                Width = 20,
                ImageLayout = DataGridViewImageCellLayout.Normal,
                Frozen = false,
            };
            DGVPPID.Columns.Add(btnRead);
            btnRead = null;

            DGVPPID.Columns.Add("PPID", "PPID");
            DGVPPID.Columns.Add("Description", "Description");
            DGVPPID.Columns.Add("LastModify", "Last Modify");
            // Only DateTime values take the format below.
            DGVPPID.Columns[3].ValueType = typeof(DateTime);
            DGVPPID.Columns[3].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";

            DGVPPID.Columns[1].Width = 150;
            DGVPPID.Columns[2].Width = 100;
            DGVPPID.Columns[3].Width = 100;
            // Sorting would move rows away from their PPIDRecipe indexes, which the click, delete
            // and refresh code use directly.
            DGVPPID.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable; // 정렬하지 않음.
            DGVPPID.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            DGVPPID.Columns[0].ReadOnly = true;
            DGVPPID.Columns[1].ReadOnly = true;
            DGVPPID.Columns[2].ReadOnly = true;
            DGVPPID.Columns[3].ReadOnly = true;

            DGVPPID.EnableHeadersVisualStyles = false;
            DGVPPID.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSteelBlue;
            DGVPPID.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            DGVPPID.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

            DGVPPID.RowsDefaultCellStyle.BackColor = Color.White;
            DGVPPID.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            // The selected row's text turns red to mark the current PPID.
            DGVPPID.DefaultCellStyle.SelectionForeColor = Color.Red;

            // Overrides the designer's row height of 23 for rows added from here on.
            DGVPPID.RowTemplate.Height = 20;
            try
            {
                // Any failure here, such as a missing file or bad JSON, drops to the catch, which
                // builds one Default recipe per channel. That fallback is only written to disk on
                // the next add or delete.
                GroupRecipe = LoadRecipe();

                // Rows come from channel 0 only, so every channel must hold the same PPIDs in the
                // same order. Description and date are left blank here and filled by
                // SVIDValueChange.
                for (int i = 0; i < GroupRecipe[0].PPIDRecipe.Count; i++)
                {
                    // The ?? turns a PPID missing from the JSON into an empty cell instead of a
                    // null one.
                    DGVPPID.Rows.Add(Properties.Resources.Success_16x16, GroupRecipe[0].PPIDRecipe[i].PPID??"", "", "");
                    // Default stays out of listPPID, the list handed to the add and delete
                    // dialogs.
                    if (GroupRecipe[0].PPIDRecipe[i].PPID != "Default")
                        listPPID.Add(GroupRecipe[0].PPIDRecipe[i].PPID);
                }

                // Runs over the channel count read from the file; if that exceeds the number of
                // RecipePages, m_rcpPage[i] throws and the catch rebuilds defaults.
                for (int i = 0; i < GroupRecipe.Length; i++)
                {
                    // Index 0 shows each channel's Default watch list first; each call also
                    // rewrites the grid's description and date columns, so after the loop they
                    // hold the last channel's values.
                    SVIDValueChange(i, 0);
                    m_rcpPage[i].setSVID();
                }
            }
            catch
            {
                // Discards whatever the try added before it failed, so the grid and listPPID start
                // empty for the defaults.
                DGVPPID.Rows.Clear();
                listPPID.Clear();
                // Sized from DevInfo, so every RecipePage gets a recipe list even when the file
                // had fewer.
                GroupRecipe = new HSMS_Recipe.DevRecipe[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    GroupRecipe[i].PPIDRecipe = new List<HSMS_Recipe.PPIDDRCP>();
                    HSMS_Recipe.PPIDDRCP PPIDRcp = new HSMS_Recipe.PPIDDRCP();
                    PPIDRcp.PPID = "Default";
                    PPIDRcp.PPIDDesciption = "Default";
                    PPIDRcp.lastModify = DateTime.Now;
                    // Each channel's SVIDs start at channel * 24 + 1 and run for SVID_COUNT
                    // numbers: channel 0 gets 1 to 20, channel 1 gets 25 to 44.
                    PPIDRcp.SVID_ID = Enumerable.Range(i * 24 + 1, SVID_COUNT)    // SVID 설정
                        .ToArray().Select(x => x.ToString()).ToArray();
                    PPIDRcp.SVID_WL = Enumerable.Repeat("", SVID_COUNT).ToArray();                    
                    PPIDRcp.SVIDDescription = Enumerable.Repeat("", SVID_COUNT).ToArray(); // SVID 설명
                    GroupRecipe[i].PPIDRecipe.Add(PPIDRcp);

                    m_rcpPage[i].setSVID();
                }
                // One row is enough, because every channel now has only the Default recipe at
                // index 0.
                DGVPPID.Rows.Add(Properties.Resources.Success_16x16, "Default", 
                    GroupRecipe[0].PPIDRecipe[0].PPIDDesciption, GroupRecipe[0].PPIDRecipe[0].lastModify);
            }

            // Throws if the grid has no rows.
            DGVPPID.Rows[0].Selected = true;
        }
        /// <summary>
        /// Switches the shown channel: it resets every button, highlights the clicked one, shows
        /// its tab and reloads the grid values from that channel.
        /// </summary>
        private void Selection_Channel(object sender, EventArgs e)
        {
            SimpleButton but = sender as SimpleButton;
            int cnt = pParrent.m_GroupDevList.DevInfo.Length;

            // initChannel stored the loop index here; the unboxing cast needs the Tag to stay an
            // int.
            GroupDevIndex = (int)but.Tag;

            RcpTabControl.SelectedTabPageIndex = GroupDevIndex;

            for (int i = 0; i < cnt; i++)
            {
                chButton[i].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                chButton[i].ForeColor = Color.Black;
            }

            chButton[GroupDevIndex].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            chButton[GroupDevIndex].Appearance.BackColor = Color.DarkGreen;
            chButton[GroupDevIndex].ForeColor = Color.White;

            // SelPPIDIndex is kept across channel switches, so the same PPID row is shown for the
            // new channel.
            SVIDValueChange(GroupDevIndex, SelPPIDIndex);
        }

        #region PPID

        /// <summary>
        /// The dialog is called with false here and read for strPPID.Text and chkDefaultSVID; the
        /// delete handler passes true and reads cbPPIDList.Text.
        /// </summary>
        private void btnAddPPID_Click(object sender, EventArgs e)
        {
            SVIDPPIDDDlg dlg = new SVIDPPIDDDlg(listPPID, false);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                listPPID.Add(dlg.strPPID.Text);
                // The row is appended last, as is the recipe added to each channel below, so grid
                // and recipe indexes stay equal.
                DGVPPID.Rows.Add(Properties.Resources.Success_16x16, dlg.strPPID.Text, "", DateTime.Now);

                int cnt = pParrent.m_GroupDevList.DevInfo.Length;
                // The new PPID goes to every channel so row indexes stay aligned across channels.
                for (int i = 0; i < cnt; i++)
                {
                    PPIDDRCP PPIDRcp = new PPIDDRCP();
                    PPIDRcp.PPID = dlg.strPPID.Text;
                    PPIDRcp.PPIDDesciption = "";
                    PPIDRcp.lastModify = DateTime.Now;

                    // Uses the same numbering as the defaults, so channel 1 gets IDs 25 to 44
                    // whether or not Default's arrays are copied.
                    PPIDRcp.SVID_ID = Enumerable.Range(i * 24 + 1, SVID_COUNT)                           // SVID 설정
                        .ToArray().Select(x => x.ToString()).ToArray();
                    if (dlg.chkDefaultSVID.Checked)
                    {
                        // PPIDRecipe[0] is the Default recipe. Cloning keeps later edits to the
                        // new recipe's arrays from changing Default's.
                        PPIDRcp.SVID_WL = (string[])GroupRecipe[i].PPIDRecipe[0].SVID_WL.Clone();          // Watchlist array
                        PPIDRcp.SVIDDescription = (string[])GroupRecipe[i].PPIDRecipe[0].SVIDDescription.Clone();        // SVID 설명
                    }
                    else
                    {
                        PPIDRcp.SVID_WL = Enumerable.Repeat("", SVID_COUNT).ToArray();              // Watchlist array
                        PPIDRcp.SVIDDescription = Enumerable.Repeat("", SVID_COUNT).ToArray();              // SVID 설명
                    }
                    GroupRecipe[i].PPIDRecipe.Add(PPIDRcp);

                    m_rcpPage[i].setSVID();
                }

                // Rewrites the whole group, with the new PPID last in every channel.
                SaveRecipe(GroupRecipe);
            }
        }

        /// <summary>
        /// Default is never in listPPID, so the search below cannot match it and row 0 is never
        /// removed.
        /// </summary>
        private void btnDelPPID_Click(object sender, EventArgs e)
        {
            SVIDPPIDDDlg dlg = new SVIDPPIDDDlg(listPPID, true);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < listPPID.Count; i++)
                {
                    // The break below stops the loop at the first match, so only one PPID is
                    // removed.
                    if (listPPID[i] == dlg.cbPPIDList.Text)
                    {
                        // listPPID has no Default entry, so its index i is row i + 1 in the grid
                        // and in every PPIDRecipe.
                        int index = i + 1;

                        listPPID.RemoveAt(i);
                        DGVPPID.Rows.RemoveAt(index);

                        int cnt = pParrent.m_GroupDevList.DevInfo.Length;
                        for (int j = 0; j < cnt; j++)
                        {
                            GroupRecipe[j].PPIDRecipe.RemoveAt(index);
                            m_rcpPage[j].setSVID();
                        }
                        SaveRecipe(GroupRecipe);

                        // Keeps the selection inside the shorter grid; deleting the last of 3 rows
                        // while it is selected moves SelPPIDIndex from 2 to 1.
                        if (index < SelPPIDIndex)
                            SelPPIDIndex--;
                        else if (SelPPIDIndex >= DGVPPID.Rows.Count)
                            SelPPIDIndex = DGVPPID.Rows.Count - 1;
                        // Reselecting and reloading keeps the grid highlight and the RecipePage in
                        // step with the adjusted index.
                        DGVPPID.Rows[SelPPIDIndex].Selected = true;
                        SVIDValueChange(GroupDevIndex, SelPPIDIndex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes every channel's recipes as one JSON array to StartupPath\SECSII\RCP\&lt;group
        /// name&gt;.rcp, creating the folder first. A failed write is shown in a message box.
        /// </summary>
        public void SaveRecipe(DevRecipe[] DevRcp)
        {
            try
            {
                // The leading backslash separates StartupPath from the SECSII folder.
                string dir = @"\SECSII\RCP\";
                // The group Name is used as the file name unchanged; a name with characters not
                // allowed in paths makes the write fail into the message box.
                string file = pParrent.m_GroupDevList.Name;
                string cView = (Application.StartupPath + dir + file + ".rcp");

                DirectoryInfo di1 = new DirectoryInfo(Application.StartupPath + dir);
                if (!di1.Exists) di1.Create();

                // Json.NET writes public fields by default, so all of each struct's fields are
                // saved, in the shape LoadRecipe reads back.
                var json = JsonConvert.SerializeObject(DevRcp);
                // Replaces any earlier file completely.
                File.WriteAllText(cView, json);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the file SaveRecipe writes, so both paths must stay the same. Throws if the file
        /// is missing or unreadable, which DGVRecipeInit uses as its signal to build defaults.
        /// </summary>
        public DevRecipe[] LoadRecipe()
        {
            string file = pParrent.m_GroupDevList.Name;
            string path = Application.StartupPath + "\\SECSII\\RCP\\" + file + ".rcp";

            // Before the first save the file or folder does not exist, so this throws and
            // DGVRecipeInit falls back to defaults.
            string userJSON = File.ReadAllText(path);
            // A file holding only null gives a null array, and DGVRecipeInit then fails on
            // GroupRecipe[0] and also falls back to defaults.
            DevRecipe[] pre = JsonConvert.DeserializeObject<DevRecipe[]>(userJSON);

            return pre;
        }

        #endregion

        private void RcpTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
        }

        private void DGVPPID_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
            // RowIndex is -1 for a header click.
            if (rowindex < 0) return;
            // Clicking the row that is already selected does not reload anything.
            if (SelPPIDIndex != rowindex)
            {
                SVIDValueChange(GroupDevIndex, rowindex);
            }
            SelPPIDIndex = rowindex;
        }

        /// <summary>
        /// Refreshes description and date on every grid row from the given channel, then loads that
        /// PPID's watch list into the channel's grid. Expects the channel to have at least as many
        /// recipes as grid rows and SVID_WL to hold SVID_COUNT entries.
        /// </summary>
        public void SVIDValueChange(int GroupDevIndex, int PPIDIndex)
        {
            for (int i = 0; i < DGVPPID.Rows.Count; i++)
            {
                DGVPPID.Rows[i].Cells[2].Value = GroupRecipe[GroupDevIndex].PPIDRecipe[i].PPIDDesciption;
                DGVPPID.Rows[i].Cells[3].Value = GroupRecipe[GroupDevIndex].PPIDRecipe[i].lastModify;
            }

            // GetRowHandle turns display position i into a row handle, so watch-list slot i goes
            // to the i-th row shown in the RecipePage grid.
            for (int i = 0; i < SVID_COUNT; i++)
                m_rcpPage[GroupDevIndex].gridRcpView.SetRowCellValue(m_rcpPage[GroupDevIndex].gridRcpView.GetRowHandle(i), "Select Parameter", GroupRecipe[GroupDevIndex].PPIDRecipe[PPIDIndex].SVID_WL[i]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PPID buttons and grid sit on the left and the headerless channel tabs on the right, both
        /// from y = 68; the channel buttons that initChannel adds start at y = 15 above them.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.RcpTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.DGVPPID = new System.Windows.Forms.DataGridView();
            this.btnAddPPID = new System.Windows.Forms.Button();
            this.btnDelPPID = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RcpTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPPID)).BeginInit();
            this.SuspendLayout();
            // 
            // RcpTabControl
            // 
            this.RcpTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RcpTabControl.Location = new System.Drawing.Point(308, 68);
            this.RcpTabControl.Name = "RcpTabControl";
            this.RcpTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.RcpTabControl.Size = new System.Drawing.Size(584, 501);
            this.RcpTabControl.TabIndex = 0;
            this.RcpTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.RcpTabControl_SelectedPageChanged);
            // 
            // DGVPPID
            // 
            this.DGVPPID.AllowUserToAddRows = false;
            this.DGVPPID.AllowUserToDeleteRows = false;
            this.DGVPPID.AllowUserToResizeColumns = false;
            this.DGVPPID.AllowUserToResizeRows = false;
            this.DGVPPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DGVPPID.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGVPPID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DGVPPID.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.DGVPPID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGVPPID.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DGVPPID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVPPID.ColumnHeadersHeight = 20;
            this.DGVPPID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVPPID.Location = new System.Drawing.Point(3, 104);
            this.DGVPPID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DGVPPID.MultiSelect = false;
            this.DGVPPID.Name = "DGVPPID";
            this.DGVPPID.ReadOnly = true;
            this.DGVPPID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGVPPID.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.DGVPPID.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DGVPPID.RowTemplate.Height = 23;
            this.DGVPPID.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVPPID.Size = new System.Drawing.Size(299, 464);
            this.DGVPPID.TabIndex = 12;
            this.DGVPPID.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPPID_CellClick);
            // 
            // btnAddPPID
            // 
            this.btnAddPPID.Image = Properties.Resources.add;
            this.btnAddPPID.Location = new System.Drawing.Point(3, 68);
            this.btnAddPPID.Name = "btnAddPPID";
            this.btnAddPPID.Size = new System.Drawing.Size(150, 36);
            this.btnAddPPID.TabIndex = 13;
            this.btnAddPPID.Text = "Create PPID";
            this.btnAddPPID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPPID.UseVisualStyleBackColor = true;
            this.btnAddPPID.Click += new System.EventHandler(this.btnAddPPID_Click);
            // 
            // btnDelPPID
            // 
            this.btnDelPPID.Image = Properties.Resources.delete;
            this.btnDelPPID.Location = new System.Drawing.Point(152, 68);
            this.btnDelPPID.Name = "btnDelPPID";
            this.btnDelPPID.Size = new System.Drawing.Size(150, 36);
            this.btnDelPPID.TabIndex = 13;
            this.btnDelPPID.Text = "Delete PPID";
            this.btnDelPPID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelPPID.UseVisualStyleBackColor = true;
            this.btnDelPPID.Click += new System.EventHandler(this.btnDelPPID_Click);
            // 
            // HSMS_Recipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelPPID);
            this.Controls.Add(this.btnAddPPID);
            this.Controls.Add(this.DGVPPID);
            this.Controls.Add(this.RcpTabControl);
            this.Name = "HSMS_Recipe";
            this.Size = new System.Drawing.Size(895, 572);
            this.Load += new System.EventHandler(this.HSMS_Recipe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RcpTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPPID)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
