namespace TorvaZa.Infrastructure.DataLogging
{
	/// <summary>
	/// Provides log items to the graph when it is running in playback mode
	/// </summary>
	public class DataLogItemProvider
	{
		/// <summary>
		/// Starts before the first item, so the first NextItem returns index 0.
		/// </summary>
		int _currentIndex = -1;
		DataLogItemList LogItems { get; }

		/// <summary>
		/// Determines if there are more items in the collection
		/// </summary>
		public bool HasMoreItems => _currentIndex < LogItems.Count - 1;

		/// <summary>
		/// Gets the next item in the collection
		/// </summary>
		public DataLogItem NextItem
		{
			get
			{
				if (LogItems.Count == 0)
					return null;

				// At the end the index stops advancing, so NextItem keeps returning the last item;
				// check HasMoreItems before calling.
				if (_currentIndex < LogItems.Count - 1)
				{
					_currentIndex += 1;
				}
				return LogItems[_currentIndex];
			}
		}
		public int TotalItems => LogItems.Count;


		private DataLogItemProvider() { }

		/// <summary>
		/// Instantiates a new instance
		/// </summary>
		/// <param name="dataLogItemList">List of log items</param>
		public DataLogItemProvider(DataLogItemList dataLogItemList)
		{
			// The list is shared, not copied, so later changes to it show up in the provider.
			LogItems = dataLogItemList;
		}
	}
}
