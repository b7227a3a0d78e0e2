/*
 * Languages; eEnUs has value 1, which sXmlXsl_Dir uses as a folder name.
 */
namespace SybeLix
{
    public enum eLang_t
    {
        he,
        eEnUs
    }
}
