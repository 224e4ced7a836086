// Stand-in for the installation of the form and report renderer: registers it where RFFactory finds it.
namespace Rendering
{
    using System;
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.API.Reports;
    using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

    public static class Renderer
    {
        /// <summary>
        /// Printing writes into printerFolder, reports into reportFolder (both made when first used).
        /// </summary>
        public static void Register(string printerFolder, string reportFolder)
        {
            ServiceRegistry.Register<IFormsFactory>(new FormsFactory(printerFolder));
            ServiceRegistry.Register<Func<IReportsFactory>>(() => new ReportsFactory(reportFolder));
        }
    }
}
