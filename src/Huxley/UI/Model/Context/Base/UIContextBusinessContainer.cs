/*
 * Keeps the current container of a context and resolves its container service on first use.
 * GetNewContainerObject asks the service for a fresh container, falls back to the subclass's empty
 * one when the service gives null, and makes it current; SetContainerObject and subclasses,
 * through InvokeContainerSet, replace it directly, and GetContainerObject returns null until one
 * is set.
 */
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Context.Base
{
    /// <summary>
    /// A context that holds the container its container service loads.
    /// </summary>
    public abstract class UIContextBusinessContainer<TContainer, TService> : UIBusinessContext, IUIContainerBusinessContext<TContainer>
        where TContainer : class
        where TService : class, IContainerService<TContainer>
    {
        private TContainer _container;
        private TService _containerService;

        protected UIContextBusinessContainer(IUICompanyFile companyFile) : base(companyFile)
        {
        }

        protected TService ContainerService
        {
            // Resolved through CreateService once, then reused for the life of the context.
            get { return _containerService ?? (_containerService = CreateService<TService>()); }
        }

        /// <summary>
        /// A container with nothing in it, held when the service gives none.
        /// </summary>
        protected abstract TContainer GetEmptyContainer();

        public TContainer GetContainerObject()
        {
            return _container;
        }

        public TContainer GetNewContainerObject()
        {
            var container = ContainerService.GetNewContainerObject() ?? GetEmptyContainer();
            InvokeContainerSet(container);
            return container;
        }

        public void SetContainerObject(TContainer container)
        {
            InvokeContainerSet(container);
        }

        protected void InvokeContainerSet(TContainer container)
        {
            _container = container;
        }
    }
}
