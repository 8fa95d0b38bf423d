/*
 * Publishes domain events to two audiences: handlers resolved from ServiceLocator.Current and
 * callbacks registered on the current thread. Raise calls every located Handles<T> first, then
 * each registered callback whose delegate is an Action<T> for the raised type. A handler that
 * throws stops the rest.
 */
namespace Quavibex.PDS.Domain.Infrastructure
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using CommonServiceLocator;

    #endregion

    public static class DomainEvents
    {
        #region  Static Fields

        /// <summary>
        /// ThreadStatic gives each thread its own list, so callbacks registered on one thread never
        /// run for events raised on another, and ClearCallbacks clears only the caller's list.
        /// </summary>
        [ThreadStatic]
        private static List<Delegate> actions;

        #endregion

        #region Public Methods and Operators

        public static void Register<T>(Action<T> callback) where T : IDomainEvent
        {
            if (actions == null)
            {
                actions = new List<Delegate>();
            }

            // Duplicates are not filtered, so registering the same callback twice runs it twice
            // per event.
            actions.Add(callback);
        }

        public static void ClearCallbacks()
        {
            actions = null;
        }

        public static void Raise<T>(T args) where T : IDomainEvent
        {
            var handlers = ServiceLocator.Current.GetAllInstances<Handles<T>>();

            if (handlers != null)
            {
                foreach (var handler in handlers)
                {
                    handler.Handle(args);
                }
            }

            if (actions != null)
            {
                foreach (Delegate action in actions)
                {
                    if (action is Action<T>)
                    {
                        ((Action<T>)action)(args);
                    }
                }
            }
        }

        #endregion
    }
}
