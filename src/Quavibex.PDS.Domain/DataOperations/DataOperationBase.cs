/*
 * Mutable description of one data change: which table, what action, which row id, when and with
 * what description. Subclasses preset the table, action or description in their constructors,
 * callers adjust them with the fluent With* setters, and RaiseEvent wraps the finished object in
 * an event and publishes it through DomainEvents.
 */
namespace Quavibex.PDS.Domain.DataOperations
{
    #region Using Directives

    using System;

    using ModelEvents;
    using Infrastructure;

    #endregion

    public class DataOperationBase
    {
        #region Public Properties

        public long Id { get; set; }

        public DataOperationActionType Action { get; set; }

        public DatabaseTableName DatabaseTable { get; set; }

        public string Description { get; set; }

        public DateTime? DateUpdated { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Every operation starts as Oppdaterte unless a subclass constructor or WithAction changes
        /// it.
        /// </summary>
        public DataOperationBase()
        {
            this.Action = DataOperationActionType.Oppdaterte;
        }

        #endregion

        #region Public Methods and Operators

        public DataOperationBase WithAction(DataOperationActionType action)
        {
            this.Action = action;
            return this;
        }

        public DataOperationBase WithDatabaseTable(DatabaseTableName dbName)
        {
            this.DatabaseTable = dbName;
            return this;
        }

        public DataOperationBase WithId(long id)
        {
            this.Id = id;
            return this;
        }

        public DataOperationBase WithUpdatedDate(DateTime date)
        {
            this.DateUpdated = date;
            return this;
        }

        public DataOperationBase WithDescription(string description)
        {
            this.Description = description;
            return this;
        }

        /// <summary>
        /// Builds T with its parameterless constructor and hands it this same instance, not a copy,
        /// so later changes to the operation are seen by anything that keeps the event.
        /// </summary>
        public void RaiseEvent<T>() where T : DataEventBase, new()
        {
            var dataEventCreated = new T();
            dataEventCreated.DataOperation = this;
            DomainEvents.Raise(dataEventCreated);
        }
        #endregion
    }
}
