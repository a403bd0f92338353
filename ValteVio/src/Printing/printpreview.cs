/*
 * Shows a report in a print-preview form that holds a DocumentViewer and a print bar with no main
 * menu. The parameterless constructor previews a ColorReporting document on one page. The other
 * constructor builds a reporting document and either previews it alone or, when isMulti is true,
 * appends its pages to the shared MDIMainFrm.m_ReportPage and previews that collection, so pages
 * pile up across successive multi previews.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Text;

namespace ValteVio.Printing
{
    public class printpreview : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer;
        private System.ComponentModel.IContainer components = null;

        public printpreview(bool isMulti)
        {
            InitializeComponent();
            Icon = ValteVio.Properties.Resources.ValteVio_SP;
            documentViewer.SetDocumentMapVisibility(false);
            documentViewer.PrintingSystem = null;
            fPrintBarManager = CreatePrintBarManager(documentViewer);
            reporting r = new reporting(false);
            r.Name = "Spectral Data Sheet";
            if (!isMulti)
            {
                documentViewer.SetPageView(1, 1);
                documentViewer.PrintingSystem = r.PrintingSystem;
                r.CreateDocument(true);
            }
            else
            {
                // The document is built without the background flag so that r.Pages is complete
                // before its pages are added to the shared report.
                r.CreateDocument();

                MDIMainFrm.m_ReportPage.Pages.AddRange(r.Pages);

                // Up to three pages sit side by side on one row. Beyond that, three columns are
                // used with enough rows for all pages, so 4 pages give 3 by 2 and 7 pages give 3
                // by 3.
                if (MDIMainFrm.m_ReportPage.Pages.Count <= 3)
                    documentViewer.SetPageView(MDIMainFrm.m_ReportPage.Pages.Count, 1);
                else
                    documentViewer.SetPageView(3, (MDIMainFrm.m_ReportPage.Pages.Count - 1) / 3 + 1);

                r.PrintingSystem.ContinuousPageNumbering = true;
                documentViewer.PrintingSystem = MDIMainFrm.m_ReportPage.PrintingSystem;
                
            }
        }

        public printpreview()
        {
            InitializeComponent();
            Icon = ValteVio.Properties.Resources.ValteVio_SP;
            documentViewer.SetDocumentMapVisibility(false);
            documentViewer.PrintingSystem = null;
            fPrintBarManager = CreatePrintBarManager(documentViewer);
            ColorReporting r = new ColorReporting(false);
            r.Name = "Color Measurement";
            documentViewer.SetPageView(1, 1);
            documentViewer.PrintingSystem = r.PrintingSystem;
            r.CreateDocument(true);
        }
    
        protected DevExpress.XtraPrinting.Preview.PrintBarManager fPrintBarManager;

        protected virtual ContainerControl PrintBarManagerForm
        {
            get { return documentViewer; }
        }

        /// <summary>
        /// PrintBarManagerForm is virtual and is read here from the constructors, so an override
        /// runs before a subclass's own constructor body. The main menu is hidden and customization
        /// is turned off, leaving only the bars.
        /// </summary>
        protected DevExpress.XtraPrinting.Preview.PrintBarManager CreatePrintBarManager(DevExpress.XtraPrinting.Control.PrintControl pc)
        {
            DevExpress.XtraPrinting.Preview.PrintBarManager pbm = new DevExpress.XtraPrinting.Preview.PrintBarManager();
            pbm.Form = this.PrintBarManagerForm;
            pbm.Initialize(pc);
            pbm.MainMenu.Visible = false;
            pbm.AllowCustomization = false;
            return pbm;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.documentViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.SuspendLayout();
            // 
            // documentViewer
            // 
            this.documentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer.IsMetric = true;
            this.documentViewer.Location = new System.Drawing.Point(0, 0);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.Size = new System.Drawing.Size(977, 692);
            this.documentViewer.TabIndex = 0;
            // 
            // printpreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(977, 692);
            this.Controls.Add(this.documentViewer);
            this.Name = "printpreview";
            this.Text = "printpreview";
            this.ResumeLayout(false);
        }

    }
}
