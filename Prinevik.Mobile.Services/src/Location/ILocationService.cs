/*
 * Location lookup contract where both methods take the same request type and return a list of
 * locations, one searching by text and one by GPS.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Location.Domain;

namespace Prinevik.Mobile.Services.Location;

public interface ILocationService
{
	public Task<IList<Domain.Location>> GetLocationsByTextAsync(LocationRequest request);

	public Task<IList<Domain.Location>> GetLocationsByGpsAsync(LocationRequest request);
}
