using System;
using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// One page of the wizard. The wizard raises its events when it leaves or shows the page.
    /// </summary>
    public class WizardPage : Panel
    {
        public bool IsFinishPage { get; set; }

        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;
        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;

        internal void OnShowFromNext()
        {
            ShowFromNext?.Invoke(this, EventArgs.Empty);
        }

        internal void OnShowFromBack()
        {
            ShowFromBack?.Invoke(this, EventArgs.Empty);
        }

        internal void OnCloseFromNext(PageEventArgs e)
        {
            CloseFromNext?.Invoke(this, e);
        }

        internal void OnCloseFromBack(PageEventArgs e)
        {
            CloseFromBack?.Invoke(this, e);
        }
    }
}
