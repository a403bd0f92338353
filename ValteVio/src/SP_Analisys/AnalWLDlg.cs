/*
 * A dialog for entering or editing one analysis wavelength entry: a name, line colour, source,
 * value and description. The caller passes the four parent lists and a row index. With an index of
 * 0 or more, the fields are filled from that row of the wavelength list and the name is locked. On
 * OK, validValueSearch checks the name and value. It shows one warning per failed check and closes
 * the dialog only when every check passes, after which the caller reads the public controls. The
 * list button opens a picker whose chosen value comes back through the static MatValue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValteVio.SP_Analisys
{
	public class AnalWLDlg : DevExpress.XtraEditors.XtraForm
	{
		#region Variables
		/// <summary>
		/// Static, so it is shared by every instance of this dialog; bWL_list_Click copies it into
		/// WLValue only when the picker returns OK.
		/// </summary>
		public static decimal MatValue;

		private ListView m_WLParentList;
		private ListView m_RegionParentList;
		private ListView m_EquationParentList;
		private ListView m_AdvancedParentList;

		/// <summary>
		/// Created here and placed by initColorCombo rather than by InitializeComponent; public so
		/// the caller can read SelectedColor after OK.
		/// </summary>
		public ColorComboBox		m_WLlineColor = new ColorComboBox();

        private Label label1;
		private Label UnitLable;
		private Label label3;

		private DevComponents.DotNetBar.ButtonX bCancel;
		public DevComponents.DotNetBar.ButtonX bOK;
        public TextBox strWLName;
		public NumericUpDown WLValue;
		public TextBox strDescription;

		/// <summary>
		/// -1 for a new entry, otherwise the index of the row being edited.
		/// </summary>
		private int m_DlgMode = 0;
		private DevComponents.DotNetBar.ButtonX bWL_list;
		private Label label4;
		public ComboBox SelSource;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Initializer		
		/// <summary>
		/// Leaves all four parent lists null, so validValueSearch never runs its duplicate-name
		/// check for a dialog built this way.
		/// </summary>
		public AnalWLDlg( int DlgMode )
		{
			InitializeComponent();
			initColorCombo();
			m_DlgMode = DlgMode;
		}

		public AnalWLDlg( ListView WLList, ListView RegionList, ListView EquationList, ListView AdvancedList, int index)
		{
			InitializeComponent();
			
			initColorCombo();
			m_DlgMode = index;
			m_WLParentList = WLList;
			m_RegionParentList = RegionList;
			m_EquationParentList = EquationList;
			m_AdvancedParentList = AdvancedList;

			// Setting the index raises SelSource_SelectedIndexChanged, which rewrites UnitLable
			// before any stored row is loaded.
			SelSource.SelectedIndex = 0;
			// A non-negative index loads that row: column 0 name, 1 ARGB colour as an int, 2
			// description, 3 value, 4 source index.
			if(index >= 0)
			{
				strWLName.Text = WLList.Items[index].SubItems[0].Text;
				// Locked because the duplicate check runs only for new entries, so an edited name
				// could otherwise collide with another entry.
				strWLName.ReadOnly = true;

				// Unlike the source column below, a non-integer colour column is not caught here
				// and throws out of the constructor.
				m_WLlineColor.SelectedColor = Color.FromArgb(int.Parse(WLList.Items[index].SubItems[1].Text.ToString()));
				strDescription.Text = WLList.Items[index].SubItems[2].Text.ToString();
				// The setter throws if the parsed value lies outside the control's 0 to 100000
				// range.
				WLValue.Value = decimal.Parse(WLList.Items[index].SubItems[3].Text.ToString());
				// A missing or non-numeric source column falls back to the first source.
				try
				{
					SelSource.SelectedIndex = int.Parse(WLList.Items[index].SubItems[4].Text);
				}
				catch
				{
					SelSource.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Red is the default colour for new entries; the editing constructor overwrites it with
		/// the stored colour afterwards.
		/// </summary>
		private void initColorCombo()
		{
			m_WLlineColor.Extended = true;
			m_WLlineColor.Location = new Point(85, 20);
			m_WLlineColor.Name = "WLLineColor";
			m_WLlineColor.SelectedColor = Color.Red;
			m_WLlineColor.Size = new Size(40, 20);
			m_WLlineColor.TabIndex = 0;
			this.Controls.Add(m_WLlineColor);
		}
		#endregion

		#region Events
		/// <summary>
		/// On failure the dialog stays open, because validValueSearch has already shown its own
		/// warning.
		/// </summary>
		private void bOK_Click(object sender, System.EventArgs e)
		{
			if(this.validValueSearch() == true)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}			
		}

		private void SelSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 3 is "Raman Shift", which uses 1/cm instead of nm.
			if(SelSource.SelectedIndex == 3)
			{
				UnitLable.Text = "Raman Shift(1/cm)"; 
			}
			else
			{
				UnitLable.Text = "WaveLenth(nm)";
			}
		}

		#endregion

		#region private Methods
		/// <summary>
		/// Runs these checks in order: empty name, forbidden character, purely numeric name,
		/// duplicate name, then zero value. It returns true only if all pass.
		/// </summary>
		private bool validValueSearch()
		{			
			bool Flag;		

			// The message refers to a file name, but this is the entry name box.
			if(this.strWLName.Text.Length == 0)
			{
				MessageBox.Show( "The file name is empty" , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Flag = false;
			}
			else
			{
				// Any listed character, including space, CR, LF and NUL, splits the name into more
				// than one piece, so a length above 1 means the name holds a forbidden character.
				string[] strNameSplit = this.strWLName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());

				if(strNameSplit.Length > 1)
				{
					MessageBox.Show( "Name\r\nContains characters that are not available." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Flag = false;
				}
				else
				{	
					try{
						// A name that parses as a number (e.g. "12.5") is refused; the accepting
						// checks run only in the catch, when parsing fails.
						double test = double.Parse(this.strWLName.Text);					        
						MessageBox.Show( "Name\r\nMust include at least one character." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
						Flag = false;
					}
					catch 
					{
						// Duplicates are checked only for a new entry (-1) when parent lists were
						// given; an edited entry keeps its read-only name. The match is exact and
						// case-sensitive against the first column of all four lists.
						if(m_DlgMode == -1 && m_WLParentList != null)
						{
							for(int i = 0; i < m_WLParentList.Items.Count; i++)
							{
								if(this.strWLName.Text == m_WLParentList.Items[i].Text)
								{
									MessageBox.Show( this.strWLName.Text.ToString() + " :\nThe same name already exists." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									Flag = false;
									// Stops at the first duplicate so only one message is shown.
									return Flag;
								}				
							}
							for(int i = 0; i < m_RegionParentList.Items.Count; i++)
							{
								if(this.strWLName.Text == m_RegionParentList.Items[i].Text)
								{
									MessageBox.Show( this.strWLName.Text.ToString() + " :\nThe same name already exists." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									Flag = false;
									return Flag;
								}
							}
							for(int i = 0; i < m_EquationParentList.Items.Count; i++)
							{
								if(this.strWLName.Text == m_EquationParentList.Items[i].Text)
								{
									MessageBox.Show( this.strWLName.Text.ToString() + " :\nThe same name already exists." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									Flag = false;
									return Flag;
								}
							}
							for(int i = 0; i < m_AdvancedParentList.Items.Count; i++)
							{
								if(this.strWLName.Text == m_AdvancedParentList.Items[i].Text)
								{
									MessageBox.Show( this.strWLName.Text.ToString() + " :\nThe same name already exists." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									Flag = false;
									return Flag;
								}
							}
						}
						// The control allows 0 to 100000, so 0 is the only value refused here.
						if(this.WLValue.Value == 0)
						{
							MessageBox.Show( "Wavelength is not a valid value" , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							Flag = false;
						}
						else
						{
							Flag = true;
						}	
					}
				}
			}											
			return Flag;
		}
		#endregion

		/// <summary>
		/// Selects the value's text on entry so that typing replaces it. The length comes from
		/// Value.ToString(), so 532.5 selects 5 characters.
		/// </summary>
		private void WLValue_Enter(object sender, EventArgs e)
		{		    
			this.WLValue.Select(0, this.WLValue.Value.ToString().Length);		
		}

		private void bWL_list_Click(object sender, EventArgs e)
		{
			// The picker's choice is read back through the static MatValue, not through a property
			// of this instance.
			MatWLListDlg MatWLListDlg = new MatWLListDlg();

			DialogResult result = MatWLListDlg.ShowDialog();

			if(result == DialogResult.OK)
			{
				// Must lie within 0 to 100000, or the NumericUpDown setter throws.
				WLValue.Value = MatValue;		
			}

		}
	
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here; the colour combo is released with the
			// form's Controls collection.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalWLDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.UnitLable = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.strWLName = new System.Windows.Forms.TextBox();
            this.WLValue = new System.Windows.Forms.NumericUpDown();
            this.strDescription = new System.Windows.Forms.TextBox();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.bWL_list = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.SelSource = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.WLValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // UnitLable
            // 
            this.UnitLable.AutoSize = true;
            this.UnitLable.Location = new System.Drawing.Point(20, 82);
            this.UnitLable.Name = "UnitLable";
            this.UnitLable.Size = new System.Drawing.Size(96, 15);
            this.UnitLable.TabIndex = 2;
            this.UnitLable.Text = "Wavelength(nm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Description";
            // 
            // strWLName
            // 
            this.strWLName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strWLName.Location = new System.Drawing.Point(130, 19);
            this.strWLName.Name = "strWLName";
            this.strWLName.Size = new System.Drawing.Size(133, 23);
            this.strWLName.TabIndex = 1;
            // 
            // WLValue
            // 
            this.WLValue.DecimalPlaces = 1;
            this.WLValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.WLValue.Location = new System.Drawing.Point(130, 79);
            this.WLValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.WLValue.Name = "WLValue";
            this.WLValue.Size = new System.Drawing.Size(96, 23);
            this.WLValue.TabIndex = 2;
            this.WLValue.Enter += new System.EventHandler(this.WLValue_Enter);
            // 
            // strDescription
            // 
            this.strDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strDescription.Location = new System.Drawing.Point(23, 127);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(238, 63);
            this.strDescription.TabIndex = 3;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 196);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(99, 196);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // bWL_list
            // 
            this.bWL_list.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bWL_list.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bWL_list.Image = global::ValteVio.Properties.Resources.list;
            this.bWL_list.Location = new System.Drawing.Point(232, 79);
            this.bWL_list.Name = "bWL_list";
            this.bWL_list.Size = new System.Drawing.Size(31, 23);
            this.bWL_list.TabIndex = 6;
            this.bWL_list.Click += new System.EventHandler(this.bWL_list_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(72, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Source";
            // 
            // SelSource
            // 
            this.SelSource.FormattingEnabled = true;
            this.SelSource.Items.AddRange(new object[] {
            "Spectrum",
            "T/R",
            "Absorption",
            "Raman Shift"});
            this.SelSource.Location = new System.Drawing.Point(130, 49);
            this.SelSource.Name = "SelSource";
            this.SelSource.Size = new System.Drawing.Size(131, 23);
            this.SelSource.TabIndex = 7;
            this.SelSource.SelectedIndexChanged += new System.EventHandler(this.SelSource_SelectedIndexChanged);
            // 
            // AnalWLDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(275, 228);
            this.Controls.Add(this.SelSource);
            this.Controls.Add(this.bWL_list);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.WLValue);
            this.Controls.Add(this.strWLName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.UnitLable);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalWLDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Wavelength";
            ((System.ComponentModel.ISupportInitialize)(this.WLValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Carries a single Color as event data; nothing in AnalWLDlg raises an event with it.
	/// </summary>
	public class ColorChangeArgs : EventArgs
	{
		/// <summary>
		/// A public field, set once by the constructor and writable afterwards.
		/// </summary>
		public Color	color;
			
		public ColorChangeArgs(Color color)
		{
			this.color = color;
		}
	}
}
