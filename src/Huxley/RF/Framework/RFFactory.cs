using System;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.Reports;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

namespace VALNEVIK.Huxley.RF.Framework
{
    /// <summary>
    /// Gives the renderer registered in ServiceRegistry: an IFormsFactory instance and a
    /// Func&lt;IReportsFactory&gt; (a reports factory is disposed after each use).
    /// </summary>
    public static class RFFactory
    {
        public static IFormsFactory GetFormsFactory()
        {
            return ServiceRegistry.Resolve<IFormsFactory>();
        }

        public static IReportsFactory GetReportsFactory()
        {
            return ServiceRegistry.Resolve<Func<IReportsFactory>>()();
        }
    }
}
