// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public string Title { get; private set; } = string.Empty;

        public string Contents { get; private set; } = string.Empty;

        public void Setup(SuperToolTipSetupArgs args)
        {
            Title = args.Title.Text ?? string.Empty;
            Contents = args.Contents.Text ?? string.Empty;
        }
    }
}
