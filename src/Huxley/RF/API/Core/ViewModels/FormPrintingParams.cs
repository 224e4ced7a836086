namespace VALNEVIK.Huxley.RF.API.Core.ViewModels
{
    /// <summary>
    /// One form to render: Id is the employee payment summary's id.
    /// </summary>
    public class FormPrintingParams
    {
        public FormPrintingParams(int id)
        {
            Id = id;
            NoOfCopies = 1;
        }

        public int Id { get; private set; }
        public int NoOfCopies { get; set; }
    }
}
