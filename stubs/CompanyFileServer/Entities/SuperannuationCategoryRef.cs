// Part of the company file server stand-in (stands in for the server that holds company files).
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class SuperannuationCategoryRef : ISuperannuationPaymentSummaryFieldPayrollCategoryRef
    {
        public int PayrollCategoryId { get; set; }
        public SuperannuationPaymentSummaryFieldPayrollCategoryType PayrollCategoryTypeEnum { get; set; }

        [JsonIgnore]
        public int PayrollCategoryTypeEnumAsInt => (int)PayrollCategoryTypeEnum;
    }
}
