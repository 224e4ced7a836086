namespace VALNEVIK.Huxley.UI.Controllers.OnlineBackupRestore
{
    /// <summary>
    /// A controller that can tell whether the local backup is replaced by the online one.
    /// </summary>
    public interface IOnlineBackupRestoreEnabled
    {
        bool IsOnlineBackupRestoreEnabled();
    }
}
