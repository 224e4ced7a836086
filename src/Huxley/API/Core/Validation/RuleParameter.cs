/*
 * One named parameter of a rule, with its value kept as a string.
 */
namespace VALNEVIK.Huxley.API.Core.Validation
{
    public class RuleParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
