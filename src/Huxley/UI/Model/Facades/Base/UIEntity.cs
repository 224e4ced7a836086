using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// A facade over a business entity, which has an id given by the server.
    /// </summary>
    public abstract class UIEntity<T> : UIObject<T> where T : class, IEntity
    {
        protected UIEntity(T businessObject) : base(businessObject)
        {
        }

        public int Id
        {
            get { return BusinessObject.Id; }
        }
    }
}
