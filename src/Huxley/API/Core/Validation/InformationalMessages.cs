namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// Secondary codes of postcode checks; the same values as ValidationServices' range and length codes.
    /// </summary>
    public enum InformationalMessages
    {
        PostcodeMustBeInteger = 1010,
        Mustbe4Digits = 1013
    }
}
