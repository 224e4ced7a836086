namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A row that can be ticked in a grid's check column.
    /// </summary>
    public interface IUICheckable
    {
        bool Checked { get; set; }

        bool ReadOnly { get; set; }
    }
}
