/*
 * A plain holder for a postal address in six text parts, with no checks or formatting of its own.
 */
namespace VALNEVIK.Huxley.Utilities
{
    public class AddressLinesBlock
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Suburb { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
    }
}
