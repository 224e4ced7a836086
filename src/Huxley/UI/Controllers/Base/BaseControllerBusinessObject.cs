using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Framework.Exception;

namespace VALNEVIK.Huxley.UI.Controllers.Base
{
    /// <summary>
    /// A controller whose view edits one business object (T, served by TService) through its UI
    /// facade TUI, the DataRecord.
    /// </summary>
    public abstract class BaseControllerBusinessObject<TService, T, TUI> : BaseController
        where TService : class
        where T : class
        where TUI : class, IUIObject<T>
    {
        private TUI _dataRecord;
        private TService _objectService;

        /// <summary>
        /// When set, ResetData keeps the container the context holds.
        /// </summary>
        protected bool OnResetDataSuppressResetContextContainer { get; set; }

        protected TService ObjectService
        {
            get { return _objectService ?? (_objectService = Context.CreateService<TService>(false)); }
        }

        /// <summary>
        /// Built on first use: a new item when the view was opened to add one, otherwise the
        /// loaded object.
        /// </summary>
        public TUI DataRecord
        {
            get
            {
                if (_dataRecord == null)
                {
                    var isNew = EntInfo.EditMode == EditMode.AddMode;
                    var record = ConstructUIModel<T, TUI>(isNew ? GetNewItem() : GetDataObject());
                    SetupUIModel(record);
                    _dataRecord = record;
                    if (isNew)
                    {
                        OnAfterDataRecordCreated(record);
                    }
                    else
                    {
                        OnAfterDataRecordLoaded(record);
                    }
                }
                return _dataRecord;
            }
        }

        public virtual T GetDataObject()
        {
            throw new HuxleyUIException(UIExceptionCode.UserRecordNotFound);
        }

        public virtual T GetNewItem()
        {
            throw new HuxleyUIException(UIExceptionCode.CouldNotCreate);
        }

        protected virtual void OnAfterDataRecordCreated(TUI dataRecord)
        {
        }

        protected virtual void OnAfterDataRecordLoaded(TUI dataRecord)
        {
        }

        /// <summary>
        /// Drops the data record so that it is built again on next use.
        /// </summary>
        public void ResetData()
        {
            OnResetData(false);
        }

        protected virtual void OnResetData(bool repopulateOnly)
        {
            _dataRecord = null;
            if (!OnResetDataSuppressResetContextContainer)
            {
                var containerContext = Context.GetType().GetInterfaces()
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IUIContainerBusinessContext<>));
                containerContext?.GetMethod("SetContainerObject").Invoke(Context, new object[] { null });
            }
        }

        /// <summary>
        /// Checks the facade against its rules; its ValidationResults then hold the failures.
        /// </summary>
        public IList<IUIValidationResult> Validate(IUIValidatable uiObject)
        {
            return uiObject.Validate().ToList();
        }
    }
}
