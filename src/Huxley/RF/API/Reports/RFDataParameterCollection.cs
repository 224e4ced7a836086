using System.Collections.Generic;

namespace VALNEVIK.Huxley.RF.API.Reports
{
    /// <summary>
    /// Named report parameters.
    /// </summary>
    public class RFDataParameterCollection : Dictionary<string, object>
    {
    }
}
