/*
 * Declares an enum with no named members, so only cast values exist.
 */
namespace SybeLix
{
    public enum eDir_t
    {
    }
}
