/*
 * Lets a cached value report its own size instead of counting as one.
 */
namespace Zenmetix.Libs.CyvaVel.Cache
{
    public interface ICacheItem
    {
        int GetSize();
    }
}
