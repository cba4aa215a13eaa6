/*
 * A process-wide message bus. Publishers push MessageBase instances into one Subject, and each
 * subscription filters by message type and delivers callbacks through ObserveOn on the scheduler,
 * not on the publishing thread. For Current, that scheduler is the task pool.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Zallatix.Mobile.Core.Messages;

namespace Zallatix.Mobile.Core.Services
{
    public sealed class MessengerService
    {
        public static readonly MessengerService Current = new MessengerService(TaskPoolScheduler.Default);

        private readonly Subject<MessageBase> messages;
        private IScheduler scheduler;

        internal MessengerService(IScheduler scheduler)
        {
            this.scheduler = scheduler;
            messages = new Subject<MessageBase>();
        }

        public IScheduler Scheduler
        {
            get { return scheduler; }
            internal set { scheduler = value; }
        }

        public IDisposable Subscribe<TMessage>(Action<TMessage> callback) 
            where TMessage : MessageBase
        {
            // this.scheduler is read at subscribe time, so changing Scheduler later affects only
            // new subscriptions.
            return messages.OfType<TMessage>()
                .ObserveOn(this.scheduler)
                .Subscribe(callback);
        }

        public IDisposable Subscribe<TMessage>(Action<TMessage> callback, Func<TMessage, bool> predicate)
            where TMessage : MessageBase
        {
            if (predicate == null) throw new ArgumentNullException("predicate");

            return messages.OfType<TMessage>()
                .ObserveOn(this.scheduler)
                .Where(predicate)
                .Subscribe(callback);
        }

        public void Publish<TMessage>(TMessage message)
            where TMessage : MessageBase
        {
            // Every active subscription whose type matches receives the message; disposing the
            // returned handle stops delivery.
            messages.OnNext(message);
        }
    }
}
