namespace VALNEVIK.Huxley.UI.Controllers.OnlineBackupRestore
{
    public interface IOnlineBackupRestoreHelper
    {
        /// <summary>
        /// True when the company file is kept online, where backups are made by the server.
        /// </summary>
        bool IsOnlineBackupRestoreEnabled();
    }
}
