/*
 * Subclass of the DevExpress PdfViewer that creates its own component container in
 * InitializeComponent and disposes it with the viewer.
 */
using DevExpress.XtraPdfViewer;
using GARRERIA.Base.Classes;
using Newtonsoft.Json;
using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
    public class GARRERIAPdfViewer : PdfViewer
    {
        private IContainer components;

        /// <summary>
        /// The container argument is not stored; the field is filled by InitializeComponent.
        /// </summary>
        public GARRERIAPdfViewer(IContainer components)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
