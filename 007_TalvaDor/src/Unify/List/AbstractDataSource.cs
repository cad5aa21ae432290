using System;

namespace TalvaDor.Unify.List
{
	public enum DataSourceStates
	{
		Loading,
		Loaded,
	}

	/// <summary>
	/// What a ListControl shows: the item count, the items, and the header and row views it
	/// creates and fills.
	/// </summary>
	public abstract class AbstractDataSource
	{
		public abstract event EventHandler OnDataChanged;
		public abstract event EventHandler<DataSourceStates> OnStateChanged;
		public abstract event EventHandler<string> OnError;

		public abstract int ItemsCount { get; }

		public abstract object GetItem(int index);

		public abstract AbstractHeaderRow OnCreateHeaderView();

		public abstract AbstractRow OnCreateRowView();

		internal abstract void BindRow(AbstractRow rowView, int position);
	}

	public abstract class AbstractDataSource<T> : AbstractDataSource where T : AbstractRow
	{
		public abstract void OnBindRow(T rowView, int position);

		internal override void BindRow(AbstractRow rowView, int position)
		{
			OnBindRow((T)rowView, position);
		}
	}
}
