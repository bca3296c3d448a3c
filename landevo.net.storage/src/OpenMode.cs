/*
 * Names the two access directions, reading or writing, for opening storage.
 */
namespace landevo.net.storage
{
    public enum OpenMode
    {
        Read,
        Write
    }
}
