/*
 * Generic asynchronous store of T items keyed by a string id. Writes report success as a bool, and
 * GetItemsAsync can be asked to refresh first.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);

        Task<bool> UpdateItemAsync(T item);

        Task<bool> DeleteItemAsync(string id);

        Task<T> GetItemAsync(string id);

        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
