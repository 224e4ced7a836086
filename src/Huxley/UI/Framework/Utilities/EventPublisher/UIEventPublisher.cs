using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher
{
    /// <summary>
    /// One subject per event type; subscribers get the events published after they subscribed.
    /// </summary>
    public class UIEventPublisher : IEventPublisher
    {
        private readonly Dictionary<Type, object> _subjects = new Dictionary<Type, object>();

        /// <summary>
        /// The publisher shared by all views of the program.
        /// </summary>
        public static IEventPublisher Default { get; } = new UIEventPublisher();

        public IObservable<TEvent> GetEvent<TEvent>()
        {
            return GetSubject<TEvent>().AsObservable();
        }

        public void Publish<TEvent>(TEvent sampleEvent)
        {
            GetSubject<TEvent>().OnNext(sampleEvent);
        }

        private ISubject<TEvent> GetSubject<TEvent>()
        {
            lock (_subjects)
            {
                object subject;
                if (!_subjects.TryGetValue(typeof(TEvent), out subject))
                {
                    subject = new Subject<TEvent>();
                    _subjects.Add(typeof(TEvent), subject);
                }
                return (ISubject<TEvent>)subject;
            }
        }
    }
}
