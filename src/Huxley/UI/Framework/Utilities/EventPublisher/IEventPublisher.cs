using System;

namespace VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher
{
    /// <summary>
    /// Passes application events from the view that raises them to every subscriber.
    /// </summary>
    public interface IEventPublisher
    {
        IObservable<TEvent> GetEvent<TEvent>();

        void Publish<TEvent>(TEvent sampleEvent);
    }
}
