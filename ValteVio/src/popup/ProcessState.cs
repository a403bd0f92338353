/*
 * A WinForms user control that shows four status lamps (START, EPD, FAULT, STATE) inside a
 * captioned DevExpress group box. Each public property stores its value in a backing field and
 * recolors one label, bright when active and a dark shade of the same hue otherwise. Callers drive
 * the display only by setting ChamberName and these properties.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValteVio.popup
{
    public class ProcessState : UserControl
    {
        /// <summary>
        /// All codes are negative, so passing any of them to FaultDetect lights the FAULT lamp.
        /// </summary>
        public enum SMB_ERRORCODE
        {
            ERROR_CONNECTION = -1000,
            ERROR_WAVELENGTH = -1002,
            ERROR_SYSTEM_TOOLIO_MSGGEN = -1003,
            ERROR_SYSTEM_DROPLEVEL = -1004,

            FAULT_DROPLEVEL = -1100,
        };

        private DevExpress.XtraEditors.GroupControl StateBox;
        public System.Windows.Forms.Label bStateEPD;
        public System.Windows.Forms.Label bProcStart;
        public System.Windows.Forms.Label bFalut;
        public System.Windows.Forms.Label bState;

        /// <summary>
        /// Write-only; replaces the group caption, which starts as "CHA :".
        /// </summary>
        public string ChamberName { set { StateBox.Text = value; } }

        private bool getProcStart;
        public bool ProcStart
        {
            get { return getProcStart; }
            set {
                getProcStart = value;
				if (value)
					this.bProcStart.BackColor = System.Drawing.Color.Green;
				else
					this.bProcStart.BackColor = System.Drawing.Color.FromArgb(0, 40, 0);  
            }
        }

        private bool getCompleteEPD;
        public bool CompleteEPD
        {
            get { return getCompleteEPD;  }
            set {
                getCompleteEPD = value;
                if (value)
					this.bStateEPD.BackColor = System.Drawing.Color.Blue;
				else
					this.bStateEPD.BackColor = System.Drawing.Color.FromArgb(0,0,64);   
            }
        }
        

        private int getFaultDetect;
        /// <summary>
        /// Only the sign matters: -1100 turns FAULT red, while 0 or any positive value sets it back
        /// to dark red (40,0,0).
        /// </summary>
        public int FaultDetect
        {
            get { return getFaultDetect; }
            set {
                getFaultDetect = value;
                if (value < 0)
                    this.bFalut.BackColor = System.Drawing.Color.Red;
                else
                    this.bFalut.BackColor = System.Drawing.Color.FromArgb(40,0,0);
            }
        }

        private bool getConnection;
        public bool ConnectError
        {
            get { return getConnection; }
            set {
                getConnection = value;
                if(value)
                    this.bState.BackColor = System.Drawing.Color.Red;
                else
                    this.bState.BackColor = System.Drawing.Color.FromArgb(40, 0, 0);  
            }
        }

        private System.ComponentModel.IContainer components = null;

        public ProcessState()
        { InitializeComponent(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The starting BackColors equal the setters' off shades, so every lamp starts off until a
        /// property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.StateBox = new DevExpress.XtraEditors.GroupControl();
            this.bState = new System.Windows.Forms.Label();
            this.bFalut = new System.Windows.Forms.Label();
            this.bStateEPD = new System.Windows.Forms.Label();
            this.bProcStart = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.StateBox)).BeginInit();
            this.StateBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StateBox
            // 
            this.StateBox.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateBox.Appearance.Options.UseFont = true;
            this.StateBox.AppearanceCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.StateBox.AppearanceCaption.Options.UseFont = true;
            this.StateBox.Controls.Add(this.bState);
            this.StateBox.Controls.Add(this.bFalut);
            this.StateBox.Controls.Add(this.bStateEPD);
            this.StateBox.Controls.Add(this.bProcStart);
            this.StateBox.Location = new System.Drawing.Point(3, 3);
            this.StateBox.Name = "StateBox";
            this.StateBox.Size = new System.Drawing.Size(276, 65);
            this.StateBox.TabIndex = 14;
            this.StateBox.Text = "CHA :";
            // 
            // bState
            // 
            this.bState.BackColor = System.Drawing.Color.FromArgb(40, 0, 0);
            this.bState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bState.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bState.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bState.Location = new System.Drawing.Point(211, 27);
            this.bState.Name = "bState";
            this.bState.Size = new System.Drawing.Size(60, 32);
            this.bState.TabIndex = 15;
            this.bState.Text = "STATE";
            this.bState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bFalut
            // 
            this.bFalut.BackColor = System.Drawing.Color.FromArgb(40, 0, 0);
            this.bFalut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bFalut.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bFalut.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bFalut.Location = new System.Drawing.Point(144, 27);
            this.bFalut.Name = "bFalut";
            this.bFalut.Size = new System.Drawing.Size(60, 32);
            this.bFalut.TabIndex = 15;
            this.bFalut.Text = "FAULT";
            this.bFalut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bStateEPD
            // 
            this.bStateEPD.BackColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.bStateEPD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bStateEPD.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStateEPD.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bStateEPD.Location = new System.Drawing.Point(76, 27);
            this.bStateEPD.Name = "bStateEPD";
            this.bStateEPD.Size = new System.Drawing.Size(60, 32);
            this.bStateEPD.TabIndex = 15;
            this.bStateEPD.Text = "EPD";
            this.bStateEPD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bProcStart
            // 
            this.bProcStart.BackColor = System.Drawing.Color.FromArgb(0, 40, 0);
            this.bProcStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bProcStart.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bProcStart.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bProcStart.Location = new System.Drawing.Point(8, 27);
            this.bProcStart.Name = "bProcStart";
            this.bProcStart.Size = new System.Drawing.Size(60, 32);
            this.bProcStart.TabIndex = 15;
            this.bProcStart.Text = "START";
            this.bProcStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StateBox);
            this.Name = "ProcessState";
            this.Size = new System.Drawing.Size(284, 70);
            ((System.ComponentModel.ISupportInitialize)(this.StateBox)).EndInit();
            this.StateBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
