/*
 * Kinds returned by CInfoToken.eHeadOfficeType; Regular is the default value 0.
 */
namespace SybeLix
{
    public enum eHeadOffice_t
    {
        Regular,
        Base,
        Slave
    }
}
