/*
 * Names four currencies; the members take the values 0 to 3.
 */
namespace SybeLix
{
    public enum eCurrency_t
    {
        ILS,
        USD,
        EUR,
        GBP
    }
}
