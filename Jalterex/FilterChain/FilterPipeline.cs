/*
 * Runs a value through a chain of filters. The first registered filter becomes the root, and each
 * later one is passed to the root's own Register, so Execute only starts the chain at the root. An
 * empty pipeline returns the input unchanged.
 */
using System;

namespace Jalterex.FilterChain
{
  public class FilterPipeline<T> : FilterBase<T>, IFilterChain<T>
  {
    private FilterBase<T> _root = null;

    /// <summary>
    /// Primary call entry
    /// </summary>
    public override T Execute(T input)
    {
        if (input == null)
            throw new ArgumentNullException("input");

        if (_root != null)
        {
            return _root.ExecuteInternal(input);
        }
        return input;
    }

    public virtual IFilterChain<T> Register(IFilter<T> filter)
    {
        if (filter == null)
            throw new ArgumentNullException("input");

        var fb = filter as FilterBase<T>;

        if (fb == null)
            throw new ArgumentException("FilterPipeline.Register(IFilter<T>) requires FilterBase descendant.");

        // Chained is set on first registration, so registering the same filter instance again
        // throws.
        if (fb.Chained)
            throw new ArgumentException("FilterPipeline.Register(IFilter<T>) filter is already registered in a chain.");
        fb.Chained = true;

        if (_root == null)
        {
            _root = fb;
            return this;
        }

        _root.Register(fb);
        return this;
    }
  }
}
