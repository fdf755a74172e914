/*
 * Stored data is chosen only by the type T, since no key is passed; get and set are asynchronous
 * and remove is synchronous.
 */
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services;

public interface IDataProvider
{
	public Task<T> GetStoredData<T>();
	public void RemoveStoredData<T>();
	public Task SetStoredData<T>(T data);
}
