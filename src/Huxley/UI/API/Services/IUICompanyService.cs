using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.API.Services
{
    /// <summary>
    /// The company record and preferences of the open company file, as the UI context reads them.
    /// </summary>
    public interface IUICompanyService
    {
        ICompany GetCompany();

        IUICompanyPreferences GetCompanyPreferences();

        void SaveCompanyPreferences(IUICompanyPreferences preferences);
    }
}
