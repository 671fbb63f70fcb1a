/*
 * Adapts a delegate to the IProvider interface, so callers receive whatever the function returns
 * at request time.
 */
using System;

using ObveVex.Common.ValueProviders.Interfaces;

namespace Tallenex.Revit.FramingDimensioning.Common.Providers
{
  public class FuncProvider<T> : IProvider<T>
  {
    private readonly Func<T> _itemProvider;

    public FuncProvider(Func<T> itemProvider)
    {
      _itemProvider = itemProvider;
    }

    public virtual T Provide()
    {
      // Invokes the delegate on every call, so results are never cached between calls.
      return _itemProvider.Invoke();
    }
  }
}
