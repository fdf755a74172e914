/*
 * Message types for syncing data by type name: ask which type names are supported, fetch all data
 * for a type, or fetch only the changes since a given time. Deletions and additions or changes
 * arrive as separate arrays, and both responses carry a synchronisation time.
 */
using Dralelin.Communication;
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.DatenBroadcaster
{
  public class AllSupportedTypesRequest
  {
    public AllSupportedTypesRequest()
    {
    }
  }

  public class AllSupportedTypesResponse
  {
    public List<string> TypeNames { get; set; }

    public AllSupportedTypesResponse()
    {
    }
  }

  public class DeltaDataRequest
  {
    public string TypeFullName { get; set; }
    public DateTime LetzteSynchronisation { get; set; }

    public DeltaDataRequest()
    {
    }
  }

  public class DeltaDataResponse<T>
  {
    public T[] DeletedEntries { get; set; }

    public T[] AddedOrChangedEntries { get; set; }

    public DateTime SynchronisationsZeitpunkt { get; set; }

    public DeltaDataResponse()
    {
    }
  }

  public class FullDataRequest
  {
    public string TypeFullName { get; set; }

    public FullDataRequest()
    {
    }
  }

  public class FullDataResponse<TData> : IFullDataResponse
  {
    public TData Data { get; set; }

    public DateTime SynchronisationsZeitpunkt { get; set; }

    /// <summary>
    /// Returns Data as object, so callers holding only the interface can read it without knowing
    /// TData.
    /// </summary>
    public object GetDataObject()
    {
      return this.Data;
    }

    public FullDataResponse()
    {
    }
  }
}
