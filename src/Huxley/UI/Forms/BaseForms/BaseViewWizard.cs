/*
 * Builds a step-by-step wizard. When child views are initialized, it creates each page type the
 * subclass lists, puts it in a tab with no header and gives it its own controller, then shows the
 * first allowed page. Back and Next move between pages with FindPage, skipping pages that
 * AllowedToActivatePage refuses. Navigate asks the current page and then OnPageLeaving before
 * ActivatePage switches the tab, the list of steps and the buttons. On the last allowed page, Next
 * acts as Finish and closes the hosting UIViewForm as OK. _current is the index all of these
 * share; -1 means no page is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controllers.Base;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A wizard: the pages named by GetWizardPages, one at a time in tabWizard, with the list of
    /// steps on the left and Back, Next (Finish on the last page) and Cancel below. Each page gets
    /// a controller of the wizard controller's type on the wizard's context. Closing the window
    /// leaves the current page first.
    /// </summary>
    public class BaseViewWizard : BaseViewWithRepository
    {
        /// <summary>
        /// These sizes are used for the side and bottom panels, and they are added to the largest
        /// page's size when the wizard grows to fit its pages.
        /// </summary>
        private const int StepsWidth = 190;
        private const int ButtonsHeight = 44;

        protected XtraTabControl tabWizard;
        private readonly Panel _stepsPanel = new Panel { Dock = DockStyle.Left, Width = StepsWidth, BackColor = SystemColors.ControlLight };
        private readonly Panel _buttonsPanel = new Panel { Dock = DockStyle.Bottom, Height = ButtonsHeight };
        private readonly Button _backButton = new Button { Name = "btnWizardBack", Text = "< &Back", Size = new Size(80, 25) };
        private readonly Button _nextButton = new Button { Name = "btnWizardNext", Text = "&Next >", Size = new Size(80, 25) };
        private readonly Button _cancelButton = new Button { Name = "btnWizardCancel", Text = "Cancel", Size = new Size(80, 25) };
        private readonly List<BaseViewWizardPage> _pages = new List<BaseViewWizardPage>();
        /// <summary>
        /// Index into _pages of the shown page; it stays -1 until a page is activated, and
        /// CurrentPage then gives null.
        /// </summary>
        private int _current = -1;
        /// <summary>
        /// Set once Finish has been accepted, so OnFormClosing does not ask the page again when the
        /// window then closes.
        /// </summary>
        private bool _finished;
        /// <summary>
        /// Lets KeepCurrentPageSelected ignore the tab change that ActivatePage makes itself.
        /// </summary>
        private bool _selectingPage;
        private Font _boldFont;

        public BaseViewWizard()
        {
            // The tab headers are hidden, so the only way to change pages is through the wizard's
            // buttons.
            tabWizard = new XtraTabControl { Dock = DockStyle.Fill, ShowTabHeader = DefaultBoolean.False };
            // Any tab change that ActivatePage did not make is turned back to the current page.
            tabWizard.SelectedPageChanged += (s, e) => KeepCurrentPageSelected();
            // The buttons are added as Cancel, Next, Back, and LayoutButtons places them from the
            // right edge in that same order.
            foreach (var button in new[] { _cancelButton, _nextButton, _backButton })
            {
                button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _buttonsPanel.Controls.Add(button);
            }
            // When no allowed page lies before the current one, FindPage gives -1, which Navigate
            // ignores.
            _backButton.Click += (s, e) => Navigate(FindPage(_current, -1));
            _nextButton.Click += (s, e) => OnNextClicked();
            // Closing the form goes through OnFormClosing below, so the current page is still
            // asked whether it may be left.
            _cancelButton.Click += (s, e) => FindForm()?.Close();
            _buttonsPanel.Resize += (s, e) => LayoutButtons();
            // The filling tab control is added first, so it docks last and takes only the space
            // that the bottom and left panels leave.
            Controls.Add(tabWizard);
            Controls.Add(_buttonsPanel);
            Controls.Add(_stepsPanel);
        }

        public WizardTypes WizardType { get; set; }

        public BaseViewWizardPage CurrentPage
        {
            get { return _current < 0 ? null : _pages[_current]; }
        }

        /// <summary>
        /// The page types, in order.
        /// </summary>
        protected virtual void GetWizardPages(List<Type> pages)
        {
        }

        /// <summary>
        /// Whether the page may be shown; pages not allowed are skipped by Back and Next.
        /// </summary>
        protected virtual bool AllowedToActivatePage(IViewWizardPage nextPage)
        {
            // Pages whose container failed to initialize are set ForceHidden in
            // InitializeChildViews and so are never reached.
            return !((BaseViewWizardPage)nextPage).ForceHidden;
        }

        /// <summary>
        /// Called after the current page agreed to be left for another page; setting args.Cancel
        /// stays on it.
        /// </summary>
        protected virtual void OnPageLeaving(ButtonClickedArgs args)
        {
        }

        protected override void InitializeChildViews()
        {
            base.InitializeChildViews();
            var types = new List<Type>();
            GetWizardPages(types);
            foreach (var type in types)
            {
                // Each listed type needs a parameterless constructor and must derive from
                // BaseViewWizardPage; otherwise creation or the cast throws.
                var page = (BaseViewWizardPage)Activator.CreateInstance(type);
                var tab = new XtraTabPage { Text = page.PageText };
                tab.Controls.Add(page);
                tabWizard.TabPages.Add(tab);
                // A new controller of the wizard controller's runtime type, so each page gets its
                // own instance.
                var controller = (BaseController)Activator.CreateInstance(Controller.GetType());
                // A page that fails to initialize keeps its tab but is left out of navigation and
                // out of the list of steps.
                if (!page.InitializeContainer(controller, UIContext, Controller.EntInfo))
                {
                    page.ForceHidden = true;
                }
                // Lets a page's changes to the text or state of Next reach the buttons at once.
                page.PageButtonsChanged += (s, e) => UpdateButtons();
                _pages.Add(page);
            }
            if (_pages.Count > 0)
            {
                // The wizard only grows, never shrinks. For example, with pages up to 400×300 it
                // needs 190+400+8=598 wide and 44+300+8=352 high, so a 500×400 wizard becomes
                // 598×400.
                Size = new Size(Math.Max(Width, StepsWidth + _pages.Max(p => p.Width) + 8), Math.Max(Height, ButtonsHeight + _pages.Max(p => p.Height) + 8));
            }
            // The pages are docked only after they have been measured, because docking resizes
            // them to their tab.
            _pages.ForEach(p => p.Dock = DockStyle.Fill);
            // If no page is allowed, FindPage gives -1 and ActivatePage does nothing, so no page
            // is current.
            ActivatePage(FindPage(-1, 1));
        }

        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // After Finish, or when no page is shown, the close goes ahead without asking.
            if (_finished || CurrentPage == null) return;
            // Here the args carry the current page, while Navigate passes the target page.
            var leaving = new PageLeavingEventArgs(CurrentPage);
            CurrentPage.OnPageLeaving(leaving);
            e.Cancel = leaving.Cancel;
        }

        public override void RequestHelp()
        {
            if (CurrentPage != null)
            {
                CurrentPage.RequestHelp();
                return;
            }
            base.RequestHelp();
        }

        private int FindPage(int from, int step)
        {
            // Starts one step past from and stops at either end of the list. For example, with
            // page 1 hidden, FindPage(0, 1) checks page 1, then returns 2.
            for (var i = from + step; i >= 0 && i < _pages.Count; i += step)
            {
                if (AllowedToActivatePage(_pages[i])) return i;
            }
            return -1;
        }

        private void OnNextClicked()
        {
            var next = FindPage(_current, 1);
            if (next >= 0)
            {
                Navigate(next);
                return;
            }
            // Finish: no allowed page follows. Only the page is asked here; the wizard's own
            // OnPageLeaving is not called on this path.
            var leaving = new PageLeavingEventArgs(CurrentPage);
            if (!Run(() => CurrentPage.OnPageLeaving(leaving)) || leaving.Cancel) return;
            _finished = true;
            var form = FindForm() as UIViewForm;
            if (form != null)
            {
                // _finished is already set, so the closing this triggers does not ask the page
                // again.
                form.CloseView(true);
            }
        }

        private void Navigate(int target)
        {
            if (target < 0 || target == _current) return;
            var leaving = new PageLeavingEventArgs(_pages[target]);
            var clicked = new ButtonClickedArgs();
            // The page is asked first. If Run reports a handled error or the page cancels, the
            // wizard's OnPageLeaving is not called.
            if (!Run(() => CurrentPage.OnPageLeaving(leaving)) || leaving.Cancel) return;
            if (!Run(() => OnPageLeaving(clicked)) || clicked.Cancel) return;
            ActivatePage(target);
        }

        private void ActivatePage(int index)
        {
            if (index < 0) return;
            _current = index;
            _selectingPage = true;
            // Each page's Parent is the XtraTabPage it was placed in during InitializeChildViews.
            tabWizard.SelectedTabPage = (XtraTabPage)_pages[index].Parent;
            _selectingPage = false;
            UpdateSteps();
            UpdateButtons();
            // The buttons are updated before activation so they are right even if it fails, and
            // again after it to pick up whatever the page set up.
            Run(() => _pages[index].OnPageActivated(new PageActivatedEventArgs()));
            UpdateButtons();
        }

        /// <summary>
        /// Runs a page step; an error is shown to the user and gives false.
        /// </summary>
        private bool Run(Action step)
        {
            try
            {
                step();
                return true;
            }
            catch (Exception exception)
            {
                // Exceptions that HandlePerformActionException does not take are rethrown with
                // their stack trace intact.
                if (!HandlePerformActionException(exception)) throw;
                return false;
            }
        }

        private void KeepCurrentPageSelected()
        {
            if (!_selectingPage && CurrentPage != null && tabWizard.SelectedTabPage != CurrentPage.Parent)
            {
                ActivatePage(_current);
            }
        }

        private void UpdateButtons()
        {
            var page = CurrentPage;
            if (page == null) return;
            _backButton.Enabled = FindPage(_current, -1) >= 0;
            // The page's own text wins; otherwise the button shows Finish when no allowed page
            // follows.
            _nextButton.Text = page.PageNextButtonText ?? (FindPage(_current, 1) < 0 ? "&Finish" : "&Next >");
            // Whether Next is enabled depends on the page alone, not on whether another page
            // follows.
            _nextButton.Enabled = page.PageButtonNextEnabled;
        }

        private void UpdateSteps()
        {
            // The labels are built once, on the first activation, from the pages that were not
            // ForceHidden at that moment.
            if (_stepsPanel.Controls.Count == 0)
            {
                _boldFont = new Font(Font, FontStyle.Bold);
                var top = 20;
                foreach (var page in _pages.Where(p => !p.ForceHidden))
                {
                    // Tag holds the page so the loop below can bold the current page's label;
                    // labels start 20 px down and are 26 px apart.
                    _stepsPanel.Controls.Add(new Label { Text = page.PageText, Tag = page, Location = new Point(12, top), AutoSize = true });
                    top += 26;
                }
            }
            foreach (Label label in _stepsPanel.Controls)
            {
                label.Font = label.Tag == CurrentPage ? _boldFont : Font;
            }
        }

        private void LayoutButtons()
        {
            // Cancel ends 12 px from the right edge, Next sits 16 px to its left and Back 6 px
            // left of Next. For example, a 500-wide panel puts them at x 408, 312 and 226, each 9
            // px from the top.
            var x = _buttonsPanel.Width - 12;
            foreach (var button in new[] { _cancelButton, _nextButton, _backButton })
            {
                x -= button.Width;
                button.Location = new Point(x, (ButtonsHeight - button.Height) / 2);
                x -= button == _cancelButton ? 16 : 6;
            }
        }
    }
}
