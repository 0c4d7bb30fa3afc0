using System;

namespace Gui.Wizard
{
    /// <summary>
    /// Page is the page the wizard is about to go to. A CloseFromNext or CloseFromBack handler may
    /// set it to another page, or to the page being left to stay there.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; set; }
    }
}
