using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Opens views by their type.
    /// </summary>
    public interface IUIViewPresenter
    {
        /// <summary>
        /// Shows the view modally and returns what it hands back, or null when it was cancelled.
        /// </summary>
        object ShowUIViewDialog(UIViewType viewType, EntityInfo entityInfo);

        void ShowUIView(UIViewType viewType, EntityInfo entityInfo);

        /// <summary>
        /// Shows a busy indicator until the returned object is disposed.
        /// </summary>
        IDisposable CreateWaitAnimation(object owner, bool disableForm, bool showImmediately, bool showInCenter, string message);
    }
}
