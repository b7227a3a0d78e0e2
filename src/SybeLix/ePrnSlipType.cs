/*
 * Slip kinds are numbered 1 to 6 explicitly, so the default value of zero matches no member.
 */
namespace SybeLix
{
    public enum ePrnSlipType_t
    {
        CC = 1,
        Invoice =2,
        Receipt =3,
        InvoiceReceipt = 4,
        KitchenBon = 5,
        ExtraBon = 6
    }
}
