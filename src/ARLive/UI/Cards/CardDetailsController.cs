using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Cards;
using VALNEVIK.Huxley.UI.Model.Facades.Cards.EmployeePayroll;

namespace VALNEVIK.ARLive.UI.Cards
{
    /// <summary>
    /// Stands for the controller of the program's own employee card: the card opened on (its id is
    /// the entity id, its first address edited) and the payroll details of the employee.
    /// </summary>
    public class CardDetailsController : BaseControllerBusinessObject<ICardService, ICard, UICard>
    {
        private UIEmployeePayrollDetails _payrollDetails;

        public override ICard GetDataObject()
        {
            return ObjectService.GetItemById((int)EntInfo.EntityId);
        }

        public UIEmployeePayrollDetails PayrollDetails
        {
            get
            {
                if (_payrollDetails == null)
                {
                    _payrollDetails = ConstructUIModel<IEmployeePayrollDetails, UIEmployeePayrollDetails>(
                        Context.CreateService<IEmployeePayrollDetailsService>(false).GetEmployeePayrollDetailsByEmployee(DataRecord.Id));
                    SetupUIModel(_payrollDetails);
                }
                return _payrollDetails;
            }
        }

        /// <summary>
        /// Saves the payroll details and the card; the lookup rows that carry them are then read again.
        /// </summary>
        public void Save()
        {
            Context.CreateService<IEmployeePayrollDetailsService>(false).UpdateItem(PayrollDetails.BusinessObject);
            ObjectService.UpdateItem(DataRecord.BusinessObject);
            Context.RefreshLookupDataCache<IEmployeePayrollDetailsLookup>();
            Context.RefreshLookupDataCache<ICardAddressLookup>();
        }
    }
}
