/*
 * Wraps a payment summary session, exposing its payroll year and a UI wrapper for its electronic
 * reporting specification. The wrapper comes from one of two paths that share the
 * _electronicReportingSpecification cache. Either InjectElectronicReportingSpec supplies a ready
 * business object, or the ElectronicReportingSpecification getter builds one on first read from
 * the session's stored id, through IIntElectronicReportingSpecificationService. Both paths bind
 * the wrapper with BindUIPropertyChanged.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.Model.Facades.PaysProcessing;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummarySession : UIEntity<IPaymentSummarySession>
    {
        private UIElectronicReportingSpecification _electronicReportingSpecification;
        public UIPaymentSummarySession(IPaymentSummarySession paymentSummarySession) : base(paymentSummarySession)
        {
        }

        public int PayrollYear
        {
            get { return BusinessObject.PayrollYear; }
            set { BusinessObject.PayrollYear = value; }
        }

        public void InjectElectronicReportingSpec(IElectronicReportingSpecification electronicReportingSpec)
        {
            // A null spec is ignored, which leaves any cached wrapper, or the lazy lookup, in
            // place.
            if (electronicReportingSpec == null)
                return;
            _electronicReportingSpecification = BuildUIObject<IElectronicReportingSpecification, UIElectronicReportingSpecification>(electronicReportingSpec);
            BindUIPropertyChanged(_electronicReportingSpecification);
        }

        [BusinessEntityPropertyMapping("ElectronicReportingSpecificationId")]
        public UIElectronicReportingSpecification ElectronicReportingSpecification
        {
            get
            {
                // The wrapper is built only once. After that, a change to
                // BusinessObject.ElectronicReportingSpecificationId doesn't replace the cached
                // wrapper unless a new spec is injected.
                if (_electronicReportingSpecification == null)
                {
                    _electronicReportingSpecification =
                        BuildUIObject<IIntElectronicReportingSpecificationService,
                            IElectronicReportingSpecification,
                            UIElectronicReportingSpecification>(BusinessObject.ElectronicReportingSpecificationId);
                    BindUIPropertyChanged(_electronicReportingSpecification);
                }
                return _electronicReportingSpecification;
            }
        }
    }
}
