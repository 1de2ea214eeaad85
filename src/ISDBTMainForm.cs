namespace Agilent.SA.ISDBT
{
    #region Using directives

    using System;
    using Agilent.Sa.SystemBase;
    using Agilent.SA.InstInterfaces;

    #endregion

    /// <summary>
    /// ISDB-T rx main form.
    /// </summary>
    internal class ISDBTMainForm : ApplicationFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Main form for ISDB-T rx application.
        /// </summary>
        public ISDBTMainForm()
        {
            // Builds the designer container before OnLoad starts the application, so the
            // components exist by then.
            this.InitializeComponent();
        }

        /// <summary>
        /// Start the application when the form is loaded
        /// </summary>
        /// <param name="e"> Form event</param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The base load runs first so the form is set up before the application is started
            // inside it.
            base.OnLoad(e);
            // The generic argument picks the application type, and "ISDB-T" is the name it is
            // started under.
            this.Start<ISDBTApplication>("ISDB-T");
        }

        /// <summary>
        /// Creates the default view for the measurement
        /// </summary>
        protected override void CreateView()
        {
            // The view is built for the BSA instrument style and wraps the application this form
            // started.
            this._theAppView = new ISDBTAppDisplay(InstrumentStyle.BSA, this._theApp);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path,
            // and only if the designer created them.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base class releases its own resources after ours, whichever way disposal was
            // reached.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ISDBTMainForm";
        }
        #endregion
    }
}
