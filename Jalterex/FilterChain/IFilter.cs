namespace Jalterex.FilterChain
{
    public interface IFilter<T>
    {
        T Execute(T input);
    }

    public interface IFilterChain<T> : IFilter<T>
    {
        /// <summary>
        /// Returns the chain so that several Register calls can be joined in one expression.
        /// </summary>
        IFilterChain<T> Register(IFilter<T> filter);
    }
}
