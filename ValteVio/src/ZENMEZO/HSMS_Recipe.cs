/*
 * Keeps one recipe table per device of a device group and edits it through a PPID grid, a row of
 * channel buttons and one RecipePage per device shown in a header-less tab control. The owner sets
 * pParrent, then calls initChannel to build buttons and pages, then DGVRecipeInit, which loads the
 * group's .rcp JSON file into GroupRecipe or falls back to a single "Default" PPID per device. For
 * every device, GroupRecipe[d].PPIDRecipe is kept index-aligned with the grid rows: adding or
 * deleting a PPID changes every device's list at the same index and rewrites the whole file.
 * Clicking a channel button or a grid row changes GroupDevIndex or SelPPIDIndex and calls
 * SVIDValueChange, which copies the chosen entry's values into the grid and that device's page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using DevExpress.XtraWizard;
using ValteVio.SP_Analisys;

namespace ValteVio.ZENMEZO
{
    public partial class HSMS_Recipe : UserControl
    {
        /// <summary>
        /// Number of SVID slots per PPID entry; it sizes the arrays built here and bounds the loop
        /// in SVIDValueChange, so loaded arrays shorter than this make that loop throw. Device d's
        /// default SVID numbers start at d*24+1, so the ranges of different devices do not overlap
        /// while this stays at 24 or below.
        /// </summary>
        public static int SVID_COUNT = 20;

        /// <summary>
        /// Owner group control; its m_GroupDevList supplies the device count (DevInfo.Length),
        /// device names and channels, and the Name used as the recipe file name, so it must be set
        /// before initChannel, DGVRecipeInit or the button handlers run.
        /// </summary>
        public GroupDataControl pParrent;

        /// <summary>
        /// These three arrays are indexed by device, in DevInfo order, and are filled by
        /// initChannel.
        /// </summary>
        private XtraTabPage[] TabRcpPage;
        public RecipePage[] m_rcpPage;
        private SimpleButton[] chButton;

        /// <summary>
        /// PPID names of the grid rows other than "Default", in row order; it is passed to the add
        /// and delete dialogs, and in btnDelPPID_Click its index i maps to grid row and PPIDRecipe
        /// index i+1.
        /// </summary>
        private List<string> listPPID = new List<string>();
        /// <summary>
        /// One entry per device; each PPIDRecipe list holds one PPIDDRCP per grid row, at that
        /// row's index. Because DevRecipe is a struct held in an array, an assignment such as
        /// GroupRecipe[i].recipeState = ... changes the stored element itself.
        /// </summary>
        public DevRecipe[] GroupRecipe;
        /// <summary>
        /// Index of the selected grid row, which is also the PPIDRecipe index shown for the current
        /// device.
        /// </summary>
        public int SelPPIDIndex = 0;
        /// <summary>
        /// Index of the device whose button is highlighted and whose tab is shown.
        /// </summary>
        int GroupDevIndex = 0;
        
        /// <summary>
        /// One PPID entry for one device, saved by Json.NET through its public fields. Being a
        /// struct, an element read from a List&lt;PPIDDRCP&gt; is a copy, so changing its fields
        /// does not change the list unless it is written back.
        /// </summary>
        public struct PPIDDRCP
        {
            public string PPID;                                            //PPID Select
            public string PPIDDesciption;                     
            public DateTime lastModify;
            public string[] SVID_ID;                                  //SVID List
            public string[] SVID_WL;                                     //SVID_WL
            public string[] SVIDDescription;                  
        }

        /// <summary>
        /// Recipe set of one device: its PPID entries plus recipeState, the result of the device
        /// page's setSVID after the last change.
        /// </summary>
        public struct DevRecipe
        {
            public List<PPIDDRCP> PPIDRecipe;
            public bool recipeState;
        }

        /// <summary>
        /// Builds only the designer controls; pParrent must then be assigned and initChannel and
        /// DGVRecipeInit called before the grid and buttons are used.
        /// </summary>
        public HSMS_Recipe()
        {
            InitializeComponent();
        }

        private void HSMS_Recipe_Load(object sender, EventArgs e)
        {
            
        }
        

        /// <summary>
        /// Creates, for each device, a channel button to the right of the previous one and a
        /// RecipePage docked in its own tab page, then highlights button 0 and shows tab 0. Must
        /// run before DGVRecipeInit, which calls into m_rcpPage.
        /// </summary>
        public void initChannel()
        {
            int sx = 12;
            int sy = pParrent.m_GroupDevList.DevInfo.Length;

            TabRcpPage = new XtraTabPage[sy];
            m_rcpPage = new RecipePage[sy];

            chButton = new SimpleButton[sy];

            for (int i = 0; i < sy; i++)
            {
                //=====================================================
                //Initialize Channel configure
                //=====================================================
                chButton[i] = new SimpleButton();
                chButton[i].AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
                chButton[i].Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                chButton[i].Location = new System.Drawing.Point(sx, 15);
                var strSize = String.Format("CH {0} : SM245-KSP12345678", i + 1).Split(':');
                if (i < pParrent.m_GroupDevList.DevInfo.Length)
                    strSize = pParrent.m_GroupDevList.DevInfo[i].DevName.Split(':');
                // The device name is split at ':'; the part before becomes the large first line of
                // the caption and the tab text, the part after the small second line, so a name
                // without ':' makes strSize[1] throw.
                var recname = "<b><size=18>" + strSize[0].Trim()
                                        + "</b></br><b><size=7>" + strSize[1].Trim() + "</b>";
                chButton[i].Text = recname;
                // Selection_Channel reads this device index back to know which channel was
                // clicked.
                chButton[i].Tag = i;
                var textSize = chButton[i].CalcBestSize();
                chButton[i].Width = textSize.Width;
                chButton[i].Height = textSize.Height;

                // Buttons are laid left to right with a 5-pixel gap: starting at x=12, a first
                // button 80 wide puts the second at x=97.
                sx += textSize.Width + 5;
                chButton[i].Click += Selection_Channel;
                this.Controls.Add(chButton[i]);
                //=====================================================
                //Initialize RCP GridView configure
                //=====================================================     
                TabRcpPage[i] = new XtraTabPage();
                m_rcpPage[i] = new RecipePage(pParrent.m_GroupDevList.DevInfo[i].DevName, pParrent.m_GroupDevList.DevInfo[i].Channel,i);
                m_rcpPage[i].pParent = this;
                m_rcpPage[i].Dock = DockStyle.Fill;
                TabRcpPage[i].Text = strSize[0].Trim();
                RcpTabControl.TabPages.Add(TabRcpPage[i]);
                TabRcpPage[i].Controls.Add(m_rcpPage[i]);
      

            }         
            // With no devices no button exists, so the highlight is skipped.
            if (sy > 0)
            {
                chButton[0].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                chButton[0].Appearance.BackColor = System.Drawing.Color.DarkGreen;
                chButton[0].ForeColor = System.Drawing.Color.White;
                RcpTabControl.SelectedTabPageIndex = 0;

            }
        }
      

        /// <summary>
        /// Adds the four grid columns (image, PPID, Description, Last Modify at indexes 0–3, which
        /// SVIDValueChange addresses by number), then fills GroupRecipe from the file and loads
        /// PPID 0 into every device page. Any exception while loading or filling, such as a missing
        /// file, bad JSON or fewer recipe sets than devices, goes to the catch block, which builds
        /// defaults.
        /// </summary>
        public void DGVRecipeInit()
        {
            int sy = pParrent.m_GroupDevList.DevInfo.Length;
            // Add New Column  (Lot Edit) ImageColumn    (Loc 0)
            System.Windows.Forms.DataGridViewImageColumn addImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            addImageColumn.DefaultCellStyle.NullValue = null;
            addImageColumn.Width = 20;
            addImageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            addImageColumn.Frozen = false;

            DGVPPID.Columns.Add(addImageColumn);
            addImageColumn = null; 


            DGVPPID.Columns.Add("PPID", "PPID");      
            DGVPPID.Columns.Add("Description", "Description");
            DGVPPID.Columns.Add("LastModify", "Last Modify");
            // Typed as DateTime so the format string below applies to the stored values.
            DGVPPID.Columns[3].ValueType = typeof(DateTime);
            DGVPPID.Columns[3].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            DGVPPID.Columns[1].Width = 150;
            DGVPPID.Columns[2].Width = 100;
            DGVPPID.Columns[3].Width = 100;
            DGVPPID.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGVPPID.Columns[0].ReadOnly = true;
            DGVPPID.Columns[1].ReadOnly = true;
            DGVPPID.Columns[2].ReadOnly = true;
            DGVPPID.Columns[3].ReadOnly = true;

            DGVPPID.EnableHeadersVisualStyles = false;
            DGVPPID.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            DGVPPID.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            DGVPPID.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);

            DGVPPID.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
            DGVPPID.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            DGVPPID.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
            DGVPPID.RowTemplate.Height = 20;

            try
            {
                GroupRecipe = LoadRecipe();
                // Row names come from device 0's list only, so rows match other devices' entries
                // only if every list holds the same PPIDs in the same order. Description and date
                // stay blank here until SVIDValueChange fills them.
                for (int i = 0; i < GroupRecipe[0].PPIDRecipe.Count; i++)
                {
                    DGVPPID.Rows.Add(Properties.Resources.Success_16x16, GroupRecipe[0].PPIDRecipe[i].PPID ?? "",
                                                                    "",""
                                                                    );
                    // "Default" is kept out of listPPID (compared after trimming), so the delete
                    // handler can never match it.
                    if ((GroupRecipe[0].PPIDRecipe[i].PPID ?? "").Trim() != "Default")
                        listPPID.Add(GroupRecipe[0].PPIDRecipe[i].PPID);
                }

                // Each call also rewrites the grid's Description and Last Modify cells, so after
                // the loop they show the last device's values.
                for (int item = 0; item < GroupRecipe.Length; item++)
                {
                    SVIDValueChange(item, 0);
                }
                for (int i = 0; i < sy; i++)
                {
                    GroupRecipe[i].recipeState = m_rcpPage[i].setSVID();
                }

            }
            catch
            {
                // Rows and names added before the failure are discarded so the grid and listPPID
                // restart empty alongside the new defaults.
                DGVPPID.Rows.Clear();
                listPPID.Clear();
                GroupRecipe = new DevRecipe[sy];
                for (int k = 0; k < sy; k++)
                {
                    GroupRecipe[k].PPIDRecipe = new List<PPIDDRCP>();
                    PPIDDRCP item = new PPIDDRCP();
                    item.PPID = "Default";
                    item.PPIDDesciption = "Default";
                    item.lastModify = DateTime.Now;
                    // Device k gets SVID_COUNT numbers from k*24+1: with 20, device 0 gets
                    // "1"–"20" and device 1 gets "25"–"44".
                    item.SVID_ID = Array.ConvertAll(Enumerable.Range(k * 24 + 1, SVID_COUNT).ToArray(), x => x.ToString());      //SVID List
                    item.SVID_WL = Enumerable.Repeat<string>("", SVID_COUNT).ToArray();                  //SVID_WL
                    item.SVIDDescription = Enumerable.Repeat<string>("", SVID_COUNT).ToArray();    //SVIDDesciprion 
                    GroupRecipe[k].PPIDRecipe.Add(item);
                    GroupRecipe[k].recipeState = m_rcpPage[k].setSVID();
                }
                DGVPPID.Rows.Add(Properties.Resources.Success_16x16, "Default",
                                                                                GroupRecipe[0].PPIDRecipe[0].PPIDDesciption,
                                                                                GroupRecipe[0].PPIDRecipe[0].lastModify);
            }
            // Requires at least one row; the fallback path always adds the "Default" row.
            DGVPPID.Rows[0].Selected = true;
        }

        void Selection_Channel(object sender, EventArgs e)
        {
            SimpleButton btn = sender as SimpleButton;
            int sy = pParrent.m_GroupDevList.DevInfo.Length;
            GroupDevIndex = (int)btn.Tag;
            RcpTabControl.SelectedTabPageIndex = GroupDevIndex;
            for (int i = 0; i < sy; i++)
            {
                chButton[i].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                chButton[i].ForeColor = System.Drawing.Color.Black;
            }
            chButton[GroupDevIndex].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            chButton[GroupDevIndex].Appearance.BackColor = System.Drawing.Color.DarkGreen;
            chButton[GroupDevIndex].ForeColor = System.Drawing.Color.White;

            // SelPPIDIndex is kept across channel switches, so the same PPID row is shown for the
            // newly selected device.
            SVIDValueChange(GroupDevIndex, SelPPIDIndex);

        }

        /// <summary>
        /// On OK, appends the new PPID as a grid row and as a new last entry in every device's
        /// list, keeping them index-aligned, then saves all devices.
        /// </summary>
        private void btnAddPPID_Click(object sender, EventArgs e)
        {
            SVIDPPIDDDlg PPIDDlg = new SVIDPPIDDDlg(listPPID, false);
            if (PPIDDlg.ShowDialog() == DialogResult.OK)
            {
                listPPID.Add(PPIDDlg.strPPID.Text);
                DGVPPID.Rows.Add(Properties.Resources.Success_16x16, PPIDDlg.strPPID.Text, "", DateTime.Now);
                int sy = pParrent.m_GroupDevList.DevInfo.Length;
                for (var i = 0; i < sy; i++)
                {
                    PPIDDRCP item = new PPIDDRCP();
                    item.PPID = PPIDDlg.strPPID.Text;
                    item.PPIDDesciption = "";
                    item.lastModify = DateTime.Now;
                    item.SVID_ID = Array.ConvertAll(Enumerable.Range(i * 24 + 1, SVID_COUNT).ToArray(), x => x.ToString());      //SVID List
                    if (PPIDDlg.chkDefaultSVID.Checked)
                    {
                        // With the dialog's checkbox set, the arrays are copied from the device's
                        // entry 0; Clone gives the new entry its own arrays, so a later element
                        // change in one does not show in the other.
                        item.SVID_WL = (string[])GroupRecipe[i].PPIDRecipe[0].SVID_WL.Clone();                  //SVID_WL
                        item.SVIDDescription = (string[])GroupRecipe[i].PPIDRecipe[0].SVIDDescription.Clone();  //SVIDDesciprion 
                    }
                    else
                    {
                        item.SVID_WL = Enumerable.Repeat<string>("", SVID_COUNT).ToArray();                  //SVID_WL
                        item.SVIDDescription = Enumerable.Repeat<string>("", SVID_COUNT).ToArray();    //SVIDDesciprion 
                    }
                    GroupRecipe[i].PPIDRecipe.Add(item);
                    GroupRecipe[i].recipeState = m_rcpPage[i].setSVID();
                }
                SaveRecipe(GroupRecipe);
            }
        }

        /// <summary>
        /// On OK, finds the chosen name in listPPID, removes it from the list, the grid and every
        /// device's entries, saves, then keeps SelPPIDIndex on a valid row and refreshes.
        /// </summary>
        private void btnDelPPID_Click(object sender, EventArgs e)
        {
            SVIDPPIDDDlg PPIDDlgDel = new SVIDPPIDDDlg(listPPID, true);
            if (PPIDDlgDel.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < listPPID.Count; i++)
                {
                    if (listPPID[i] == PPIDDlgDel.cbPPIDList.Text)
                    {
                        // listPPID leaves out the "Default" row 0, so its index i is row i+1: with
                        // rows Default, A, B, deleting B gives i=1 and index 2.
                        int index = i + 1;
                        listPPID.RemoveAt(i);
                        DGVPPID.Rows.RemoveAt(index);
                        int sy = pParrent.m_GroupDevList.DevInfo.Length;
                        for (var iRemove = 0; iRemove < sy; iRemove++)
                        {
                            GroupRecipe[iRemove].PPIDRecipe.RemoveAt(index);
                            GroupRecipe[iRemove].recipeState = m_rcpPage[iRemove].setSVID();
                        }
                        SaveRecipe(GroupRecipe);
                        // Rows below the removed one moved up, so a later selection follows its
                        // row (selected 3, delete 1 gives 2); a selection on the removed row now
                        // shows the row that took its place, or the last row if it was the end.
                        if (index < SelPPIDIndex)
                            SelPPIDIndex--;
                          if (SelPPIDIndex >= DGVPPID.Rows.Count)
                            SelPPIDIndex = DGVPPID.Rows.Count - 1;
                        SVIDValueChange(GroupDevIndex, SelPPIDIndex);

                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Writes the whole array to startupPath\SECSII\RCP\&lt;group name&gt;.rcp, creating the
        /// folder first. A failed write is shown in a message box.
        /// </summary>
        public void SaveRecipe(DevRecipe[] DevRcp)
        {
            try
            {
                string subFile = @"\SECSII\RCP\";
                string fileName = pParrent.m_GroupDevList.Name;
                string savePath = MDIMainFrm.startupPath + subFile+ fileName + ".rcp";
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(MDIMainFrm.startupPath + subFile);
                if (!dir.Exists)
                    dir.Create();
                // Json.NET writes every element's public fields, including each PPIDRecipe list
                // and recipeState, in the shape LoadRecipe reads back; WriteAllText replaces any
                // previous file.
                var finf = Newtonsoft.Json.JsonConvert.SerializeObject(DevRcp);
                //Create a file
                System.IO.File.WriteAllText(savePath, finf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the group's file from the path SaveRecipe writes. Nothing is caught here: a
        /// missing file or bad JSON throws to the caller, which in DGVRecipeInit leads to the
        /// default recipes.
        /// </summary>
        public DevRecipe[] LoadRecipe()
        {
            string fileName = pParrent.m_GroupDevList.Name;
            string loadPath = MDIMainFrm.startupPath + @"\SECSII\RCP\" + fileName + ".rcp";
            var finf = System.IO.File.ReadAllText(loadPath);
            DevRecipe[] DevRcp = Newtonsoft.Json.JsonConvert.DeserializeObject<DevRecipe[]>(finf);
            return DevRcp;

        }

        private void RcpTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {

        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored; the view is refreshed only when a
        /// different row is clicked.
        /// </summary>
        private void DGVPPID_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >=0)
            {
                if(SelPPIDIndex != e.RowIndex)
                {
                    //=====================================================
                    // PPID Changed
                    //=====================================================
                    SVIDValueChange(GroupDevIndex, e.RowIndex);
                }            
                //Status Index  
                SelPPIDIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// The parameter GroupDevIndex hides the field of that name. That device's PPIDRecipe must
        /// have at least as many entries as the grid has rows, and entry PPIDIndex at least
        /// SVID_COUNT SVID_WL values, which go to the "Select Parameter" column of the page's first
        /// SVID_COUNT rows.
        /// </summary>
        public void SVIDValueChange(int GroupDevIndex, int PPIDIndex)
        {
            //Every Recipe Group
            for (int i = 0; i < DGVPPID.Rows.Count; i++)
            {
                DGVPPID.Rows[i].Cells[2].Value = GroupRecipe[GroupDevIndex].PPIDRecipe[i].PPIDDesciption;
                DGVPPID.Rows[i].Cells[3].Value = GroupRecipe[GroupDevIndex].PPIDRecipe[i].lastModify;
            }

            //Every SVID  
            for (int iSVID = 0; iSVID < SVID_COUNT; iSVID++)
                m_rcpPage[GroupDevIndex].gridRcpView.SetRowCellValue(m_rcpPage[GroupDevIndex].gridRcpView.GetRowHandle(iSVID), "Select Parameter",
                                                                GroupRecipe[GroupDevIndex].PPIDRecipe[PPIDIndex].SVID_WL[iSVID]);
        }

       
    }
}
