// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Linq;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class PaymentSummarySessionService : IIntPaymentSummarySessionService
    {
        private readonly CompanyFileServer _server;

        public PaymentSummarySessionService(CompanyFileServer server)
        {
            _server = server;
        }

        public IPaymentSummarySession GetItemById(int id) => CompanyFileJson.Copy(_server.Session(id));

        public IPaymentSummarySession GetPaymentSummarySession(int payrollYear, int electronicReportingSpecificationId)
        {
            return CompanyFileJson.Copy(_server.Session(payrollYear, electronicReportingSpecificationId));
        }

        public void UpdateItem(IPaymentSummarySession item)
        {
            _server.StoreSession(item);
            _server.Save();
        }
    }
}
