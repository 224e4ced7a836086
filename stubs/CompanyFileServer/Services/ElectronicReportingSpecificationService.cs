// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class ElectronicReportingSpecificationService : IIntElectronicReportingSpecificationService
    {
        private readonly CompanyFileServer _server;

        public ElectronicReportingSpecificationService(CompanyFileServer server)
        {
            _server = server;
        }

        public IElectronicReportingSpecification GetElectronicReportingSpecification(DateTime date) => CompanyFileJson.Copy(_server.Specification(date));

        public IElectronicReportingSpecification GetItemById(int id)
        {
            return CompanyFileJson.Copy(_server.File.ElectronicReportingSpecifications.Find(s => s.Id == id));
        }

        public void UpdateItem(IElectronicReportingSpecification item)
        {
            var specification = (ElectronicReportingSpecification)CompanyFileJson.Copy(item);
            if (specification.IsNew)
            {
                specification.Id = CompanyFileServer.NextId(_server.File.ElectronicReportingSpecifications);
            }
            _server.File.ElectronicReportingSpecifications.RemoveAll(s => s.Id == specification.Id);
            _server.File.ElectronicReportingSpecifications.Add(specification);
            _server.Save();
            item.Id = specification.Id;
        }
    }
}
