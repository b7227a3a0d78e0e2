/*
 * Declares an enum without named members; only cast values can occur.
 */
namespace SybeLix
{
    public enum eStationMode_t
    {
    }
}
