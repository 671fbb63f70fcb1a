/*
 * Gives separate two-value success or failure outcomes for reading and for validation.
 */
namespace ObveVex.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,
        Failed
    }

    public enum ValidationResult
    {
        Success,
        Failed
    }
}
