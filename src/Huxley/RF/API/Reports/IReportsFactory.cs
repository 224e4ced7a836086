/*
 * Runs a report by type with named parameters; dispose it after each use.
 */
using System;

namespace VALNEVIK.Huxley.RF.API.Reports
{
    public interface IReportsFactory : IDisposable
    {
        void RunReport(ReportTypes reportType, RFDataParameterCollection parameters);
    }
}
