/*
 * A wizard control that shows the pages in Pages one at a time above a bottom band with Back, Next
 * and Cancel. OnLoad shows the first page unless one is already shown. Next and Back find the
 * neighbouring page by its index in Pages, while NextTo can jump to any page. Each lets the page
 * being left redirect the move through PageEventArgs, then MoveTo shows the chosen page and raises
 * its show event. _page is the state all of these share, so Next and NextTo need a page to be
 * shown already; on a finish page Next calls OnFinish and stays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// Shows one page of Pages at a time, filling the control above the Back, Next and Cancel
    /// buttons. Handlers may call Next, Back or NextTo while a page is shown to pass it over.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly Panel _buttonPanel = new Panel();
        private readonly Button _btnBack = new Button();
        private readonly Button _btnNext = new Button();
        private readonly Button _btnCancel = new Button();
        /// <summary>
        /// Null until the first page is shown.
        /// </summary>
        private WizardPage _page;

        public Wizard()
        {
            Size = new Size(560, 400);
            _buttonPanel.Height = 44;
            _buttonPanel.Dock = DockStyle.Bottom;
            Controls.Add(_buttonPanel);

            // The picture and wait label share the button band and stay hidden until a caller
            // shows them.
            PicBoxBar.SetBounds(10, 12, 20, 20);
            LblWaitMsgBar.SetBounds(34, 15, 250, 20);
            PicBoxBar.Visible = LblWaitMsgBar.Visible = false;
            _btnBack.Text = "< Back";
            _btnNext.Text = "Next >";
            _btnCancel.Text = "Cancel";
            Button[] buttons = { _btnBack, _btnNext, _btnCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                // With the default width of 560, the buttons start at x 296, 382 and 468, leaving
                // 12 pixels at the right. The right anchor keeps them there when the control is
                // resized.
                buttons[i].SetBounds(Width - 264 + i * 86, 10, 80, 25);
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            _buttonPanel.Controls.AddRange(new Control[] { PicBoxBar, LblWaitMsgBar, _btnBack, _btnNext, _btnCancel });

            _btnBack.Click += (sender, e) => Back();
            _btnNext.Click += (sender, e) => Next();
            // Cancel only raises CloseFromCancel; what happens next is left to its handlers.
            _btnCancel.Click += (sender, e) => CloseFromCancel?.Invoke(this, new CancelEventArgs());
        }

        /// <summary>
        /// Page order here decides what Next and Back reach and which page shows first.
        /// </summary>
        public List<WizardPage> Pages { get; } = new List<WizardPage>();

        public Label LblWaitMsgBar { get; } = new Label();

        public PictureBox PicBoxBar { get; } = new PictureBox();

        /// <summary>
        /// Called by Next on a finish page.
        /// </summary>
        public AudioURT.AudioURTForm.OnFinishHandler OnFinish { get; set; }

        public event CancelEventHandler CloseFromCancel;

        public WizardPage Page
        {
            get { return _page; }
        }

        public bool NextEnabled
        {
            get { return _btnNext.Enabled; }
            set { _btnNext.Enabled = value; }
        }

        public bool BackEnabled
        {
            get { return _btnBack.Enabled; }
            set { _btnBack.Enabled = value; }
        }

        public void Next()
        {
            // On a finish page Next never changes the page; on the last page of the list without
            // the finish flag, it does nothing.
            if (_page.IsFinishPage)
            {
                OnFinish?.Invoke();
                return;
            }
            int index = Pages.IndexOf(_page);
            if (index + 1 < Pages.Count)
                NextTo(Pages[index + 1]);
        }

        /// <summary>
        /// The target need not follow the current page, so handlers can skip pages with it.
        /// </summary>
        public void NextTo(WizardPage page)
        {
            PageEventArgs e = new PageEventArgs(page);
            // The leaving page's CloseFromNext handlers may replace e.Page before the move.
            _page.OnCloseFromNext(e);
            // The show event is raised only when the page really changed.
            if (MoveTo(e.Page))
                e.Page.OnShowFromNext();
        }

        public void Back()
        {
            int index = Pages.IndexOf(_page);
            // Nothing happens on the first page, or when the current page is not in Pages (index
            // -1).
            if (index <= 0)
                return;
            PageEventArgs e = new PageEventArgs(Pages[index - 1]);
            _page.OnCloseFromBack(e);
            if (MoveTo(e.Page))
                e.Page.OnShowFromBack();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A page shown before the control loads is kept.
            if (_page == null && Pages.Count > 0)
                ShowPage(Pages[0]);
        }

        // A handler that kept the page being left stops the move.
        private bool MoveTo(WizardPage page)
        {
            if (page == _page)
                return false;
            ShowPage(page);
            // Re-enabled on every move, before the show event, so a page that turned Next off does
            // not pass that on, while the new page's handlers can turn it off again.
            NextEnabled = true;
            return true;
        }

        private void ShowPage(WizardPage page)
        {
            _page = page;
            // Every other page in the list is hidden, so only the current one is visible.
            foreach (WizardPage p in Pages)
                p.Visible = p == page;
            // Docking to fill and bringing to the front puts the page first in the z-order, so it
            // takes the space above the bottom-docked button band.
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            // The first page of the list turns Back off; a finish page shows Finish on the Next
            // button.
            BackEnabled = Pages.IndexOf(page) > 0;
            _btnNext.Text = page.IsFinishPage ? "Finish" : "Next >";
        }
    }
}
