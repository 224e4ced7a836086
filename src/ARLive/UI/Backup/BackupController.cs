using System.IO;
using VALNEVIK.Huxley.UI.Controllers.Base;

namespace VALNEVIK.ARLive.UI.Backup
{
    /// <summary>
    /// Stands for the controller of the program's own backup screen.
    /// </summary>
    public class BackupController : BaseController
    {
        public string CompanyFilePath
        {
            get { return Context.CompanyFile.Path; }
        }

        public void Backup(string backupFile)
        {
            File.Copy(CompanyFilePath, backupFile, true);
        }
    }
}
