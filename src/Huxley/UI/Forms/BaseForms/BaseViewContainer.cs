using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Controls;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Framework.View;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A view: a control with a controller, shown in a window by the presenter or nested in
    /// another view. InitializeContainer runs the life cycle: the LFS and UAC checks,
    /// AllowedToLoadContainer, SetupContainer, BindContainer, RefreshContainer, the nested views,
    /// ApplyUACPolicy, ApplyLFSPolicy and OnAfterContainerInitialized.
    /// </summary>
    public class BaseViewContainer : XtraUserControl, IViewContainer, ICanForceDisabled, ICanForceHidden
    {
        private readonly Dictionary<IBindableControl, object> _bindings = new Dictionary<IBindableControl, object>();
        private readonly HashSet<object> _watchedSources = new HashSet<object>();
        private bool _showWarnings = true;
        private bool _forceDisabled;
        private bool _forceHidden;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseController Controller { get; private set; }

        public IUIContext UIContext
        {
            get { return Controller?.Context; }
        }

        public IUIViewPresenter UIViewPresenter
        {
            get { return UIContext?.Presenter; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormProperties FormProperties { get; } = new FormProperties();

        public WindowID WindowHelpID { get; set; }

        public int WindowHelpContextID { get; set; }

        /// <summary>
        /// When set, closing the window asks no confirmation.
        /// </summary>
        public bool HideConfirmationMessage { get; set; }

        public bool HasBeenInitialised { get; private set; }

        public bool ForceDisabled
        {
            get { return _forceDisabled; }
            set
            {
                if (_forceDisabled == value) return;
                _forceDisabled = value;
                Enabled = !value;
            }
        }

        public bool ForceHidden
        {
            get { return _forceHidden; }
            set
            {
                if (_forceHidden == value) return;
                _forceHidden = value;
                Visible = !value;
            }
        }

        /// <summary>
        /// The entitlement the user needs to open the view; None when no entitlement is needed.
        /// </summary>
        protected virtual SystemEntitlementId FormEntitlement
        {
            get { return SystemEntitlementId.None; }
        }

        #region Life cycle

        /// <summary>
        /// Gives the view its controller and sets it up. False, after telling the user, when the
        /// edition, the user's entitlements or the view itself refuse it.
        /// </summary>
        public bool InitializeContainer(BaseController controller, IUIContext context, EntityInfo entityInfo)
        {
            controller.InitializeController(context, entityInfo);
            Controller = controller;
            if (!AllowedToAccessLFS())
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Stop, "This feature isn't available for the edition and region of this company file.");
                return false;
            }
            if (!HasUACEntitlement(FormEntitlement))
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Stop, "You don't have access to this feature. Ask the administrator of the company file for access.");
                return false;
            }
            if (!AllowedToLoadContainer())
            {
                return false;
            }
            SetupContainer();
            BindContainer();
            RefreshContainer();
            InitializeChildViews();
            ApplyUACPolicy();
            ApplyLFSPolicy();
            HasBeenInitialised = true;
            OnAfterContainerInitialized();
            return true;
        }

        protected virtual bool AllowedToLoadContainer()
        {
            return true;
        }

        protected virtual void SetupContainer()
        {
        }

        protected virtual void BindContainer()
        {
        }

        public virtual void RefreshContainer()
        {
        }

        protected virtual void OnAfterContainerInitialized()
        {
        }

        /// <summary>
        /// Gives each view nested in this one the controller registered for its type, on this
        /// view's context.
        /// </summary>
        protected virtual void InitializeChildViews()
        {
            var presenter = UIViewPresenter as UIViewPresenter;
            foreach (var child in ChildViews().Where(c => c.Controller == null))
            {
                if (presenter == null || !child.InitializeContainer(presenter.CreateChildController(child.GetType()), UIContext, Controller.EntInfo))
                {
                    child.ForceHidden = true;
                }
            }
        }

        protected bool HasUACEntitlement(SystemEntitlementId entitlement)
        {
            return entitlement == SystemEntitlementId.None || UIContext.CompanyFile.HasEntitlement(entitlement);
        }

        protected virtual void ApplyUACPolicy()
        {
        }

        /// <summary>
        /// The company file must run under a known edition and region.
        /// </summary>
        protected virtual bool AllowedToAccessLFS()
        {
            var profile = UIContext?.CompanyFile?.ProductProfile;
            return profile != null && Enum.IsDefined(typeof(ProductCode), profile.ProductCode)
                   && Enum.IsDefined(typeof(ComplianceRegion), profile.ComplianceRegion);
        }

        protected virtual void ApplyLFSPolicy()
        {
        }

        /// <summary>
        /// Gives this view the context of the controller it was built for.
        /// </summary>
        protected void ReinjectParentData(IController controller)
        {
            var parent = controller as BaseController;
            if (parent != null && Controller != null && parent != Controller)
            {
                Controller.InitializeController(parent.Context, parent.EntInfo);
            }
        }

        #endregion

        #region Window events

        /// <summary>
        /// OK of the hosting window; the window closes when args.CloseForm is set.
        /// </summary>
        public virtual void OnOkClicked(ButtonClickedArgs args)
        {
            args.CloseForm = true;
        }

        public virtual void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (var child in ChildViews())
            {
                child.OnFormClosing(e);
            }
        }

        public virtual void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (var child in ChildViews())
            {
                child.OnFormClosed(e);
            }
        }

        /// <summary>
        /// Shows the help of the view (F1 or the Help button).
        /// </summary>
        public virtual void RequestHelp()
        {
            OnBeforeHelpRequested(this, new UIViewHelpArgs());
        }

        protected virtual void OnBeforeHelpRequested(object sender, UIViewHelpArgs hlpevent)
        {
            HelpUtility.ShowHelp(string.Format("{0}_{1}.htm", (int)WindowHelpID, WindowHelpContextID + hlpevent.HelpWindowOffsetID));
        }

        #endregion

        #region Binding and blinkies

        /// <summary>
        /// Binds every control of the view whose BindingControlSource names a property of the data
        /// source; its rules are then checked as its properties change.
        /// </summary>
        public void BindControls(object dataSource)
        {
            if (dataSource == null) return;
            foreach (var control in OwnControls(this).OfType<IBindableControl>())
            {
                if (!string.IsNullOrEmpty(control.BindingControlSource) && control.BindToDataSource(dataSource))
                {
                    _bindings[control] = dataSource;
                }
            }
            var notifying = dataSource as INotifyPropertyChanged;
            if (notifying != null && dataSource is IUIValidatable && _watchedSources.Add(dataSource))
            {
                notifying.PropertyChanged += OnBoundSourcePropertyChanged;
            }
        }

        /// <summary>
        /// Shows the message beside the control (a control with a BindingControlSource).
        /// </summary>
        public void SetBlinkyMessage(Control control, string message, Severity severity)
        {
            (control as IBindableControl)?.SetBlinkyMessage(message, severity);
        }

        public void ClearBlinky(Control control)
        {
            (control as IBindableControl)?.ClearBlinky();
        }

        public void SetFocusToFirstBlinky()
        {
            OwnControls(this).FirstOrDefault(c => (c as IBindableControl)?.BlinkyMessage != null)?.Focus();
        }

        /// <summary>
        /// Whether warnings of the rules are shown on this view and its nested views.
        /// </summary>
        public void SetWarningInChildren(bool showWarnings)
        {
            _showWarnings = showWarnings;
            foreach (var child in ChildViews())
            {
                child.SetWarningInChildren(showWarnings);
            }
        }

        /// <summary>
        /// Shows a failed rule as the blinky of the control bound to its property.
        /// </summary>
        protected virtual void OnRefreshError(IUIValidationResult result)
        {
            var control = _bindings.Keys.FirstOrDefault(c => LastSegment(c.BindingControlSource) == result.PropertyName
                && (result.UIObject == null || _bindings[c] == result.UIObject || c.BindingControlSource.Contains(".")));
            if (control != null)
            {
                control.SetBlinkyMessage(result.GetLocalisedText(Controller.ProductProfile), result.Severity);
            }
        }

        private void OnBoundSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || !_bindings.ContainsValue(sender)) return;
            foreach (var control in _bindings.Where(b => b.Value == sender && LastSegment(b.Key.BindingControlSource) == e.PropertyName))
            {
                control.Key.ClearBlinky();
            }
            ShowResults(((IUIValidatable)sender).Validate(e.PropertyName));
        }

        /// <summary>
        /// Checks the bound objects (and those given) against their rules and shows the failures;
        /// false when any of them is an error.
        /// </summary>
        private bool ValidateView(IEnumerable<IUIObject> uiObjects)
        {
            var objects = _bindings.SelectMany(b => new[] { b.Value, PathOwner(b.Value, b.Key.BindingControlSource) })
                .Concat(uiObjects ?? Enumerable.Empty<IUIObject>())
                .OfType<IUIValidatable>()
                .Distinct()
                .ToList();
            var results = objects.SelectMany(o => o.Validate()).ToList();
            foreach (var control in _bindings.Keys)
            {
                control.ClearBlinky();
            }
            ShowResults(results);
            return results.All(r => r.Severity != Severity.Error);
        }

        private void ShowResults(IEnumerable<IUIValidationResult> results)
        {
            foreach (var result in results.Where(r => r.Severity == Severity.Error || _showWarnings))
            {
                OnRefreshError(result);
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Checks the rules of the bound objects, then runs the method; an exception is given to
        /// HandlePerformActionException. True when the method ran and returned true.
        /// </summary>
        public bool PerformAction(MethodToExecute method, IEnumerable<IUIObject> uiObjects = null)
        {
            if (!ValidateView(uiObjects))
            {
                SetFocusToFirstBlinky();
                return false;
            }
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                return method(uiObjects);
            }
            catch (Exception exception)
            {
                Cursor.Current = cursor;
                if (!HandlePerformActionException(exception))
                {
                    throw;
                }
                return false;
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        public bool PerformAction(Action action)
        {
            return PerformAction(uiObjects =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        /// Shows the error to the user (a refused value also as the blinky of its control); true
        /// when it was handled.
        /// </summary>
        protected virtual bool HandlePerformActionException(Exception exception)
        {
            string text;
            var validation = exception as HuxleyValidationException;
            var uiException = exception as HuxleyUIException;
            if (validation != null)
            {
                foreach (var result in validation.ValidationResults)
                {
                    var control = _bindings.Keys.FirstOrDefault(c => LastSegment(c.BindingControlSource) == result.PropertyName);
                    control?.SetBlinkyMessage(result.Message, result.Severity);
                }
                text = string.Join(Environment.NewLine, validation.ValidationResults.Select(r => r.Message).Distinct());
            }
            else
            {
                text = uiException != null ? uiException.GetExceptionAsText(Controller?.ProductProfile) : exception.Message;
            }
            MessageBoxAlert.Show(MessageBoxAlertType.Error, text);
            return true;
        }

        /// <summary>
        /// Refreshes the view this one is nested in.
        /// </summary>
        protected void InvokeParentRefreshContainer()
        {
            ParentView()?.RefreshContainer();
        }

        /// <summary>
        /// Opens another view. When it is shown as a dialog and hands something back, the result is
        /// offered to this view as a notification (when notifyOnReturn is set); returns the result.
        /// </summary>
        protected object RaiseNavigationEvent(UIViewType viewType, EntityInfo entityInfo, bool showAsDialog, bool notifyOnReturn)
        {
            if (!showAsDialog)
            {
                UIViewPresenter.ShowUIView(viewType, entityInfo);
                return null;
            }
            var result = UIViewPresenter.ShowUIViewDialog(viewType, entityInfo);
            if (notifyOnReturn && result != null)
            {
                var args = CheckNotificationCanBeHandled(new UINotificationArgs());
                if (args != null && args.Handled)
                {
                    InvokeUIRefresh(args);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets Handled on the notifications this view refreshes for.
        /// </summary>
        protected virtual UINotificationArgs CheckNotificationCanBeHandled(UINotificationArgs args)
        {
            return args;
        }

        public virtual void InvokeUIRefresh(UINotificationArgs args)
        {
        }

        #endregion

        #region Control tree

        /// <summary>
        /// The views nested in this one (not those nested in them).
        /// </summary>
        protected IEnumerable<BaseViewContainer> ChildViews()
        {
            return Walk(this).OfType<BaseViewContainer>();
        }

        /// <summary>
        /// The controls of this view, without nested views and their controls.
        /// </summary>
        private static IEnumerable<Control> OwnControls(Control parent)
        {
            return Walk(parent).Where(c => !(c is BaseViewContainer));
        }

        /// <summary>
        /// The controls below the parent in tab order, not entering nested views.
        /// </summary>
        private static IEnumerable<Control> Walk(Control parent)
        {
            foreach (var control in parent.Controls.Cast<Control>().OrderBy(c => c.TabIndex).ToList())
            {
                yield return control;
                if (control is BaseViewContainer) continue;
                foreach (var inner in Walk(control))
                {
                    yield return inner;
                }
            }
        }

        private BaseViewContainer ParentView()
        {
            var parent = Parent;
            while (parent != null && !(parent is BaseViewContainer))
            {
                parent = parent.Parent;
            }
            return (BaseViewContainer)parent;
        }

        private static string LastSegment(string path)
        {
            return path?.Substring(path.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// The object holding the last property of the path, e.g. EtpInformation for
        /// "EtpInformation.PaymentDate"; null when the path has one property or is broken.
        /// </summary>
        private static object PathOwner(object source, string path)
        {
            var names = (path ?? string.Empty).Split('.');
            for (var i = 0; i < names.Length - 1 && source != null; i++)
            {
                var name = names[i];
                source = source.GetType().GetProperties().FirstOrDefault(p => p.Name == name)?.GetValue(source, null);
            }
            return names.Length > 1 ? source : null;
        }

        #endregion
    }
}
