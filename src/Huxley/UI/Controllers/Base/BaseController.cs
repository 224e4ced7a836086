using System;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.Huxley.UI.Controllers.Base
{
    /// <summary>
    /// The controller behind a view: holds the context and the entity the view was opened on.
    /// </summary>
    public abstract class BaseController : IController
    {
        public IUIContext Context { get; private set; }

        public EntityInfo EntInfo { get; private set; }

        public IUIProductProfile ProductProfile
        {
            get { return Context.ProductProfile; }
        }

        public ProductCode ProductCode
        {
            get { return ProductProfile.ProductCode; }
        }

        public ComplianceRegion ComplianceRegion
        {
            get { return ProductProfile.ComplianceRegion; }
        }

        public ControllerSessionStore SessionStore
        {
            get { return new ControllerSessionStore(Context.CompanyFile.SessionStore); }
        }

        /// <summary>
        /// Called once by the view before it is set up.
        /// </summary>
        public void InitializeController(IUIContext context, EntityInfo entityInfo)
        {
            Context = context;
            EntInfo = entityInfo ?? new EntityInfo(null, null);
            OnAfterInitializedController();
        }

        protected virtual void OnAfterInitializedController()
        {
        }

        /// <summary>
        /// False, after telling the user, when the company file is read-only.
        /// </summary>
        public bool VerifyReadOnlyStatus()
        {
            if (!Context.CompanyFile.IsReadOnly)
            {
                return true;
            }
            MessageBoxAlert.Show(MessageBoxAlertType.Stop, "This company file is read-only. Changes can't be saved.");
            return false;
        }

        /// <summary>
        /// Tells the user why the server refused the data.
        /// </summary>
        protected void HandleValidationException(HuxleyValidationException exception)
        {
            var messages = exception.ValidationResults.Select(r => r.Message).Where(m => !string.IsNullOrEmpty(m)).Distinct();
            MessageBoxAlert.Show(MessageBoxAlertType.Error, string.Join(Environment.NewLine, messages));
        }

        /// <summary>
        /// Builds the UI facade of a business object.
        /// </summary>
        protected TUI ConstructUIModel<T, TUI>(T businessObject)
            where T : class
            where TUI : class, IUIObject<T>
        {
            return businessObject == null ? null : (TUI)Activator.CreateInstance(typeof(TUI), businessObject);
        }

        /// <summary>
        /// Gives a facade this controller's context, for its services and rules.
        /// </summary>
        protected void SetupUIModel(IUIObject uiModel)
        {
            (uiModel as UIObject)?.SetContext(Context);
        }
    }
}
