using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls
{
    /// <summary>
    /// A control bound to a property path (BindingControlSource, e.g. "EtpInformation.PaymentDate")
    /// of a data object, both ways, which can show a blinky (validation message) beside itself.
    /// </summary>
    public interface IBindableControl
    {
        string BindingControlSource { get; set; }

        /// <summary>Binds to the path on <paramref name="dataSource"/> when its first property exists there; returns false (keeping any earlier binding) otherwise.</summary>
        bool BindToDataSource(object dataSource);

        /// <summary>The message shown, or null when no blinky is shown.</summary>
        string BlinkyMessage { get; }

        void SetBlinkyMessage(string message, Severity severity = Severity.Error);

        void ClearBlinky();
    }
}
