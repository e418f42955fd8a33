/*
 * Defers a dialog-showing delegate until a tiny borderless form has been activated and then a
 * timer has elapsed. On the first Activated event the form hides itself and starts the timer. On
 * the first tick the timer is stopped, the delegate is called with the extra parameters, its
 * result becomes this form's DialogResult, and the form closes.
 */
using System;
using System.Windows.Forms;

using Telviro.Common.Base.CoreUtils;

namespace Telviro.Common.Components.WinFormsCore
{
    public class CToolbarAntiFreezeForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer m_oTimer;

        #region Private data
        private readonly DShowDialog_ToolbarAntiFreeze m_delShowDialog;
        private readonly object[] m_oarrAdditionalParams;
        /// <summary>
        /// Ensures the delegate runs at most once, even if another tick arrives.
        /// </summary>
        private bool m_bShowDialog                          = true;
        /// <summary>
        /// Activated fires each time the form regains focus, so this flag limits the hide-and-start
        /// step to the first activation.
        /// </summary>
        private bool m_bFirstCall                           = true;      
        #endregion

        public CToolbarAntiFreezeForm() { InitializeComponent(); }


        /// <summary>
        /// Passes null parameters and a 100 ms delay.
        /// </summary>
        public CToolbarAntiFreezeForm( DShowDialog_ToolbarAntiFreeze i_delShowDialog ) : this( i_delShowDialog, null, 100 ) {}


        public CToolbarAntiFreezeForm( DShowDialog_ToolbarAntiFreeze i_delShowDialog, object[] i_oarrAdditionalParams ) : this( i_delShowDialog, i_oarrAdditionalParams, 100 ) {}

        /// <summary>
        /// The delay is in milliseconds and becomes the timer interval.
        /// </summary>
        public CToolbarAntiFreezeForm( DShowDialog_ToolbarAntiFreeze i_delShowDialog, object[] i_oarrAdditionalParams, 
            int i_nDisplayDelay )
        {
            CUfxAssert.IsNotNull( i_delShowDialog );
            CUfxAssert.IsNotNegative( i_nDisplayDelay );

            InitializeComponent();
            m_delShowDialog = i_delShowDialog;
            m_oarrAdditionalParams = i_oarrAdditionalParams;
            m_oTimer.Interval = i_nDisplayDelay;
        }


        #region Overrides

        protected override void Dispose( bool i_bDisposing )
        {
            if ( i_bDisposing )
            {
                if ( components != null )
                {
                    components.Dispose() ;
                }
            }

            base.Dispose( i_bDisposing );
        }

        #endregion

        #region Event handlers

        private void ToolbarAntiFreezeForm_Activated( object i_oSender, 
            System.EventArgs i_oArgs )
        {
            if ( !m_bFirstCall ) return;

            m_bFirstCall = false;

            // Hides the form before the delay so only the delegate's own UI is seen.
            this.Visible = false;
            m_oTimer.Enabled = true;
        }


        private void OnTimerTick( object i_oSender, System.EventArgs i_oArgs )
        {
            if ( m_bShowDialog )
            {
                m_bShowDialog = false;
                m_oTimer.Enabled = false;

                CUfxAssert.IsNotNull( m_delShowDialog );
                // The delegate's result is returned through DialogResult before Close.
                DialogResult = m_delShowDialog( m_oarrAdditionalParams );

                Close();
            }
        }

        #endregion

        #region Component designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_oTimer = new System.Windows.Forms.Timer(this.components);
            this.m_oTimer.Tick += new System.EventHandler(this.OnTimerTick);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(8, 8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CToolbarAntiFreezeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CToolbarAntiFreezeForm";
            this.Activated += new System.EventHandler(this.ToolbarAntiFreezeForm_Activated);
        }
        #endregion
    }
}
