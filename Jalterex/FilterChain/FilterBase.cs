namespace Jalterex.FilterChain
{
	/// <summary>
	/// Filter base class that provides chaining mechanism by containing pointer to another, next filter object.
	/// Each filter in chain is responsible for processing given template input data to template's output data
	/// which will be used as input for following chain filters.
	/// Thus given input is turned into output after executing filter chain.
	/// This class is abstract. As an example, subclasses would be:
	///		- AngleFilter : FilterBase<int[]>
	///		- DistanceFilter : FilterBase<double[]>
	///		- LocationFilter : FilterBase<IGpsLocation>
	///		- PendingDataCleanerFilter : FilterBase<DataTable>
	/// </summary>
    public abstract class FilterBase<T> : IFilter<T>
	{
		/// <summary>
		/// Next filter in the singly linked chain; null marks the end.
		/// </summary>
		private FilterBase<T> _next;

		/// <summary>
		/// Set once the filter is registered; a filter belongs to one chain only.
		/// </summary>
		internal bool Chained;

		/*--------------------------------------------------------------------------*/
		/// <summary>
		/// Executes current filter with given input and returns filtered output.
		/// The filtering output will be template's type variable "DataType".
        /// Subclasses must implement this method with their custom filtering data processor.
		/// </summary>
		/// <param name="input">
		/// <para>Filter input data which is to be filtered / cleaned up.</para>
		/// </param>
		/// <returns>Filter's output data.</returns>
		public abstract T Execute(T input);
		/*--------------------------------------------------------------------------*/
		/// <summary>
		/// Holds actual filter chaining logic. Filter chaining mechanism is done by calling current filter approach
		/// input filtering process and then calling next filter in found in internal filter list.
		/// </summary>
		/// <param name="input">
		/// <para>First / head filter's input. Each consecutive filters' input will be set as filtered output from previous filter.</para>
		/// </param>
		/// <returns>Last filter chain's filtered / cleaned data output.</returns>
		internal T ExecuteInternal(T input)
		{
			// Filter input with current filter implementation
			T filteredOutput = this.Execute(input);

			// If current filter has next filter present, then execute next filter with current filter's filtered output.
			if (_next != null)
			{
				// Each filter's output becomes the next filter's input, and recursion depth grows
				// with chain length.
				filteredOutput = _next.ExecuteInternal(filteredOutput);
			}

			// Return result from last filtered output.
			return filteredOutput;
		}
		/*--------------------------------------------------------------------------*/
		/// <summary>
		/// Registers given filter to chain. Filters are chained in ascending order.
		/// </summary>
		/// <param name="filter">
		/// <para>Filter that will be added to end of filter chain queue.</para>
		/// </param>
		internal void Register(FilterBase<T> filter)
		{
			// If no next filter is found, then append given input filter to next position.
			if (_next == null)
			{
				_next = filter;
			}
			// Else recursively pass input filter to next filter in chain.
			else
			{
				// Appending walks the whole chain, so adding n filters costs O(n²). FilterPipeline
				// refuses a filter already in a chain, which would make a cycle here.
				_next.Register(filter);
			}
		}
	} // End of class FilterBase<T>.
} // End of namespace.
