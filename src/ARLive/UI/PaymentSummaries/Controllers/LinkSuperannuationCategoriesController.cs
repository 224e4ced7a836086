/*
 * Backs a screen that links superannuation payroll categories to the superannuation field of a
 * payment summary data template. GetDataObject takes the session from a container passed as the
 * first entity parameter, or else from the reporting specification found for the year's payroll
 * year end. After the record is created or loaded, the specification and template are injected
 * from the container. The load step ticks the categories the field already links to, and the save
 * step rebuilds those links from the ticked categories and saves the template. The field line and
 * category list are cached on first read, and the field line needs DataRecord to be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Model.Context;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    public class LinkSuperannuationCategoriesController : BaseControllerBusinessObject<IIntPaymentSummarySessionService, IPaymentSummarySession, UIPaymentSummarySession>
    {
        /// <summary>
        /// Zero means the year has not been read from the entity parameters yet.
        /// </summary>
        private int _paymentSummarySessionYear;

        private UISuperannuationPaymentSummaryField _superannuationPaymentSummaryFieldLine;
        private IList<UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary> _superannuationPayrollCategories;
        /// <summary>
        /// Hides the base Context with the specific context type; the cast throws if the base
        /// context is of another type.
        /// </summary>
        private new LinkSuperannuationCategoriesContext Context => (LinkSuperannuationCategoriesContext)base.Context;

        public override IPaymentSummarySession GetDataObject()
        {
            IPaymentSummarySession paySumSession;

            // With `as`, a year passed as a boxed int gives null here, so that case takes the
            // lookup branch below.
            var paymentSummaryAssistantContainer = EntInfo.Parameters[0] as IPaymentSummaryAssistantContainer;

            if (paymentSummaryAssistantContainer != null)
            {
                paySumSession = paymentSummaryAssistantContainer.PaymentSummarySession;
                // The container is copied into the context, and the session comes from the
                // container rather than a lookup.
                Context.Copy(paymentSummaryAssistantContainer);
            }
            else
            {
                var elecRptSpecService = Context.CreateService<IElectronicReportingSpecificationService>(false);
                // The year comes from PaymentSummarySessionYear, which reads it from the same
                // first entity parameter.
                var yearEndDate = DateUtility.PayrollYearEndDate(PaymentSummarySessionYear);
                var elecRptSpec = elecRptSpecService.GetElectronicReportingSpecification(yearEndDate);
                // A specification that is missing or not yet saved stops the screen with
                // CouldNotCreate, so no session is ever built for such a year.
                if (elecRptSpec == null || elecRptSpec.IsNew)
                {
                    throw new HuxleyUIException(UIExceptionCode.CouldNotCreate);
                }

                paySumSession = ObjectService.GetPaymentSummarySession(PaymentSummarySessionYear, elecRptSpec.Id);
            }

            return paySumSession;
        }

        protected override void OnAfterDataRecordCreated(UIPaymentSummarySession dataRecord)
        {
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        protected override void OnAfterDataRecordLoaded(UIPaymentSummarySession dataRecord)
        {
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        /// <summary>
        /// The specification and its data template come from the container and are injected into
        /// the record; the template is injected only when a specification is present. With no
        /// container (opened for a year) nothing is injected and the record loads them itself.
        /// </summary>
        private void SetupElectronicReportingSpecFromContainer(UIPaymentSummarySession dataRecord, ILinkSuperannuationCategoriesContainer container)
        {
            dataRecord.InjectElectronicReportingSpec(container?.ElectronicReportingSpecification);
            if (dataRecord.ElectronicReportingSpecification != null)
            {
                dataRecord.ElectronicReportingSpecification.InjectElectronicReportingSpecificationDataTemplate(container?.ElectronicReportingSpecificationDataTemplate);
            }
        }

        public int PaymentSummarySessionYear
        {
            get
            {
                // While the value stays 0 the parameters are re-read on every call; when the first
                // parameter is a container it stays 0.
                if (_paymentSummarySessionYear == 0)
                {
                    if (EntInfo.Parameters != null)
                    {
                        var entityParameter = EntInfo.Parameters;

                        if (entityParameter != null && entityParameter.Count() > 0)
                        {
                            // Only a boxed int is taken, so parameters of [2015] yield 2015 and
                            // any other first value leaves 0.
                            if (entityParameter[0] is int)
                                _paymentSummarySessionYear = (int)entityParameter[0];
                        }
                    }
                }

                return _paymentSummarySessionYear;
            }
        }


        public UISuperannuationPaymentSummaryField SuperannuationPaymentSummaryFieldLine
        {
            get
            {
                if (_superannuationPaymentSummaryFieldLine == null)
                {
                    // Picks the first superannuation field among the template's field lines, or
                    // null if there is none; this throws if the specification or template on
                    // DataRecord is null.
                    _superannuationPaymentSummaryFieldLine = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.PaymentSummaryFieldLines.OfType<UISuperannuationPaymentSummaryField>().FirstOrDefault();
                }

                return _superannuationPaymentSummaryFieldLine;
            }    
        }

        public IList<UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary> SuperannuationPayrollCategories
        {
            get
            {
                if (_superannuationPayrollCategories == null)
                {
                    _superannuationPayrollCategories = new List<UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary>();

                    IEnumerable<ISuperannuationPayrollCategorySummary> superCategories;
                    // Categories come from the container when there is one, otherwise from the
                    // payroll presentation service.
                    if (Context.GetContainerObject() != null)
                    {
                        superCategories = Context.GetContainerObject().SuperannuationPayrollCategories;
                    }
                    else
                    {
                        var presentationService = Context.CreateService<VALNEVIK.Huxley.Presentation.API.IPresentationPayrollService>(false);
                        superCategories = presentationService.GetSuperannuationPayrollCategorySummary();
                    }
                    foreach (var item in superCategories)
                        _superannuationPayrollCategories.Add(new UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary(item.Id, item.Description, item.ContributionBasis));

                    // The sorted copy replaces the cached list, so callers always see the
                    // categories in ascending Description order.
                    _superannuationPayrollCategories = _superannuationPayrollCategories.OrderBy(a => a.Description).ToList();
                }
                return _superannuationPayrollCategories;
            }
        }

        public void LinkSuperannuationCategoriesLoad()
        {
            // Every tick is cleared first so a repeated load does not keep ticks from an earlier
            // pass.
            foreach (var category in SuperannuationPayrollCategories)
            {
                category.Checked = false;
            }

            // With no superannuation field line, every category is left unticked.
            if (SuperannuationPaymentSummaryFieldLine == null)
                return;

            foreach (var line in SuperannuationPaymentSummaryFieldLine.RelatedPayrollCategories)
            {
                var category = line;
                // A linked category id missing from the listed categories is skipped.
                var listed = SuperannuationPayrollCategories.FirstOrDefault(a => a.Id == category.PayrollCategoryId);
                if (listed != null)
                    listed.Checked = true;
            }
        }

        public IPaymentSummaryAssistantContainer GetReturnedIPaymentSummaryAssistantContainer()
        {
            return Context.ReturnedPaymentSummaryAssistantContainer;
        }

        public void LinkSuperannuationCategoriesSave()
        {
            if (SuperannuationPaymentSummaryFieldLine != null)
            {
                // The UI list and the business object list are both emptied so they can be rebuilt
                // in step below.
                SuperannuationPaymentSummaryFieldLine.RelatedPayrollCategories.Clear();
                SuperannuationPaymentSummaryFieldLine.BusinessObject.RelatedPayrollCategories.Clear();

                var validator = Context.CreateService<IIntElectronicReportingSpecificationDataTemplateService>(false);
                // This query is deferred, so each Count and ElementAt below re-runs it over the
                // cached list; the indexes stay paired only while no Checked flag changes during
                // the loop.
                var categories = SuperannuationPayrollCategories.Where(x => x.Checked);

                // One new reference is requested per ticked category; with three ticked, three
                // references come back and reference i is filled from ticked category i.
                var relatedCategories = Context.GetNewSuperannuationPaymentSummaryFieldPayrollCategoryRef(categories.Count());

                for (var i = 0; i < categories.Count(); i++)
                {
                    var category = categories.ElementAt(i);
                    var payrollCategoryRef = relatedCategories.ElementAt(i);
                    payrollCategoryRef.PayrollCategoryTypeEnum = category.Type;
                    payrollCategoryRef.PayrollCategoryId = category.Id;
                    SuperannuationPaymentSummaryFieldLine.BusinessObject.RelatedPayrollCategories.Add(payrollCategoryRef);
                    // Each reference gets a matching UI wrapper that shares the context and the
                    // data template validator.
                    var uiPayrollCategoryRef = base.ConstructUIModel<ISuperannuationPaymentSummaryFieldPayrollCategoryRef, UISuperannuationPaymentSummaryFieldPayrollCategoryRef>(payrollCategoryRef);
                    uiPayrollCategoryRef.SetContext(Context);
                    uiPayrollCategoryRef.SetValidator(validator);
                    SuperannuationPaymentSummaryFieldLine.RelatedPayrollCategories.Add(uiPayrollCategoryRef);
                }

                // The whole template is saved through the context, and only when a superannuation
                // field line exists; otherwise the save step changes nothing.
                Context.SaveElectronicReportingSpecDataTemplate(DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject);
            }
        }
    }
}
