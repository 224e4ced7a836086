using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Framework.ViewState;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.Huxley.UI.Framework.View
{
    /// <summary>
    /// Opens views in windows. The start registers, for each view type, how to create the view, its
    /// controller and its context, and the controllers of views nested in other views.
    /// </summary>
    public class UIViewPresenter : IUIViewPresenter
    {
        private readonly Dictionary<UIViewType, Func<Tuple<BaseViewContainer, BaseController, IUIContext>>> _views =
            new Dictionary<UIViewType, Func<Tuple<BaseViewContainer, BaseController, IUIContext>>>();
        private readonly Dictionary<Type, Func<BaseController>> _childControllers = new Dictionary<Type, Func<BaseController>>();

        public void Register(UIViewType viewType, Func<BaseViewContainer> createView, Func<BaseController> createController, Func<IUIContext> createContext)
        {
            _views[viewType] = () => Tuple.Create(createView(), createController(), createContext());
        }

        /// <summary>
        /// The controller of a view that is placed inside another view (it shares that view's
        /// context).
        /// </summary>
        public void RegisterChildController(Type viewType, Func<BaseController> createController)
        {
            _childControllers[viewType] = createController;
        }

        public BaseController CreateChildController(Type viewType)
        {
            Func<BaseController> create;
            if (!_childControllers.TryGetValue(viewType, out create))
            {
                throw new InvalidOperationException(string.Format("No controller is registered for the view {0}.", viewType.Name));
            }
            return create();
        }

        public object ShowUIViewDialog(UIViewType viewType, EntityInfo entityInfo)
        {
            var parts = Create(viewType);
            return ShowViewDialog(parts.Item1, parts.Item2, parts.Item3, entityInfo);
        }

        public void ShowUIView(UIViewType viewType, EntityInfo entityInfo)
        {
            var parts = Create(viewType);
            var form = CreateForm(parts.Item1, parts.Item2, parts.Item3, entityInfo);
            if (form != null)
            {
                form.FormClosed += (s, e) => form.Dispose();
                form.Show(Form.ActiveForm);
            }
        }

        /// <summary>
        /// Shows the view in a modal window; returns what it hands back, or null when it was
        /// cancelled or could not be opened.
        /// </summary>
        public object ShowViewDialog(BaseViewContainer view, BaseController controller, IUIContext context, EntityInfo entityInfo)
        {
            using (var form = CreateForm(view, controller, context, entityInfo))
            {
                if (form == null)
                {
                    return null;
                }
                form.ShowDialog(Form.ActiveForm);
                return form.Result;
            }
        }

        public IDisposable CreateWaitAnimation(object owner, bool disableForm, bool showImmediately, bool showInCenter, string message)
        {
            return new WaitAnimation(owner as Control, disableForm);
        }

        private Tuple<BaseViewContainer, BaseController, IUIContext> Create(UIViewType viewType)
        {
            Func<Tuple<BaseViewContainer, BaseController, IUIContext>> create;
            if (!_views.TryGetValue(viewType, out create))
            {
                throw new InvalidOperationException(string.Format("No view is registered for {0}.", viewType));
            }
            return create();
        }

        /// <summary>
        /// Sets the view up in a window; null, after telling the user, when it can't be opened.
        /// </summary>
        private UIViewForm CreateForm(BaseViewContainer view, BaseController controller, IUIContext context, EntityInfo entityInfo)
        {
            context.Presenter = this;
            string error = null;
            try
            {
                if (view.InitializeContainer(controller, context, entityInfo))
                {
                    return new UIViewForm(view);
                }
            }
            catch (HuxleyUIException exception)
            {
                error = exception.GetExceptionAsText(context.ProductProfile);
            }
            catch (HuxleyApplicationException exception)
            {
                error = exception.Message;
            }
            view.Dispose();
            if (error != null)
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Error, error);
            }
            return null;
        }
    }
}
