/*
 * Answers whether online backup replaces local backup by reading the IsOnline flag of the
 * context's company file on each call.
 */
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Controllers.OnlineBackupRestore
{
    public class OnlineBackupRestoreHelper : IOnlineBackupRestoreHelper
    {
        private readonly IUIContext _context;

        public OnlineBackupRestoreHelper(IUIContext context)
        {
            _context = context;
        }

        public bool IsOnlineBackupRestoreEnabled()
        {
            return _context.CompanyFile.IsOnline;
        }
    }
}
