/*
 * Card kinds; Employee is the only member.
 */
namespace VALNEVIK.Huxley.API.Entities
{
    public enum CardType
    {
        Employee
    }
}
