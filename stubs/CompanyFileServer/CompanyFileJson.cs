// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer
{
    /// <summary>
    /// How the company file is written: camel-case names, enums by name, dates without time, and
    /// the interface-typed members read into this stand-in's classes (by "kind" for field and line kinds).
    /// </summary>
    public static class CompanyFileJson
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatString = "yyyy-MM-dd",
            Converters = { new StringEnumConverter(), new InterfaceConverter() }
        };

        /// <summary>
        /// A deep copy, so what a caller holds is never the stored object.
        /// </summary>
        public static T Copy<T>(T item) where T : class
        {
            return item == null ? null : (T)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(item, Settings), item.GetType(), Settings);
        }

        private class InterfaceConverter : JsonConverter
        {
            private static readonly Dictionary<Type, Type> Classes = new Dictionary<Type, Type>
            {
                { typeof(ICardAddress), typeof(CardAddress) },
                { typeof(IPaymentSummaryCompanyDetails), typeof(CompanyDetails) },
                { typeof(IPaymentSummaryCompanyContactDetails), typeof(CompanyContactDetails) },
                { typeof(IPaymentSummaryProviderDetails), typeof(ProviderDetails) },
                { typeof(IPaymentSummaryProviderContactDetails), typeof(ProviderContactDetails) },
                { typeof(IStandardPaymentSummaryFieldPayrollCategoryRef), typeof(StandardCategoryRef) },
                { typeof(ISuperannuationPaymentSummaryFieldPayrollCategoryRef), typeof(SuperannuationCategoryRef) },
                { typeof(IEtpDetails), typeof(EtpDetails) }
            };

            private static readonly Dictionary<Type, Dictionary<string, Type>> Kinds = new Dictionary<Type, Dictionary<string, Type>>
            {
                { typeof(IReportablePaymentSummaryField), new Dictionary<string, Type>
                    {
                        { "Standard", typeof(StandardPaymentSummaryField) },
                        { "Nameable", typeof(NameablePaymentSummaryField) },
                        { "Superannuation", typeof(SuperannuationPaymentSummaryField) },
                        { "FringeBenefit", typeof(FringeBenefitPaymentSummaryField) },
                        { "ExemptFringeBenefit", typeof(ExemptFringeBenefitPaymentSummaryField) }
                    } },
                { typeof(IReportableEmployeePaymentSummaryField), new Dictionary<string, Type>
                    {
                        { "Standard", typeof(StandardEmployeePaymentSummaryLine) },
                        { "Nameable", typeof(NameableEmployeePaymentSummaryLine) },
                        { "Superannuation", typeof(SuperannuationEmployeePaymentSummaryLine) },
                        { "FringeBenefit", typeof(FringeBenefitEmployeePaymentSummaryLine) },
                        { "ExemptFringeBenefit", typeof(ExemptFringeBenefitEmployeePaymentSummaryLine) }
                    } }
            };

            public override bool CanWrite => false;

            public override bool CanConvert(Type objectType)
            {
                return Classes.ContainsKey(objectType) || Kinds.ContainsKey(objectType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                {
                    return null;
                }
                var json = JObject.Load(reader);
                var type = Kinds.ContainsKey(objectType) ? Kinds[objectType][(string)json["kind"]] : Classes[objectType];
                var item = Activator.CreateInstance(type);
                using (var itemReader = json.CreateReader())
                {
                    serializer.Populate(itemReader, item);
                }
                return item;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
