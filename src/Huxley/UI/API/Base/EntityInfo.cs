using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// What a view is opened on: the entity type and id, the edit mode and any extra parameters.
    /// </summary>
    public class EntityInfo
    {
        public EntityInfo(Type entityType, object entityId, EditMode editMode, params object[] parameters)
        {
            EntityType = entityType;
            EntityId = entityId;
            EditMode = editMode;
            Parameters = parameters;
        }

        public EntityInfo(Type entityType, object entityId, params object[] parameters)
            : this(entityType, entityId, EditMode.View, parameters)
        {
        }

        public Type EntityType { get; }

        public object EntityId { get; }

        public EditMode EditMode { get; }

        public object[] Parameters { get; }

        /// <summary>
        /// The parameter at the index as a T; default(T) when there is none or it is no T.
        /// </summary>
        public T GetParameter<T>(int index)
        {
            return Parameters != null && index < Parameters.Length && Parameters[index] is T ? (T)Parameters[index] : default(T);
        }
    }
}
