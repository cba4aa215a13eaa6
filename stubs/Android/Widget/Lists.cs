// Stand-in for Mono.Android (Android.Widget lists): adapters and list views that ask their adapter for every row.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Database
{
	public class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged()
		{
		}
	}
}

namespace Android.Widget
{
	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
		Fling = 2,
	}

	public interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
		int GetItemViewType(int position);
		int ViewTypeCount { get; }
		void RegisterDataSetObserver(DataSetObserver observer);
		void UnregisterDataSetObserver(DataSetObserver observer);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver>();

		protected BaseAdapter()
		{
		}

		protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual int GetItemViewType(int position) => 0;

		public virtual int ViewTypeCount => 1;

		public virtual void RegisterDataSetObserver(DataSetObserver observer)
		{
			// Null and duplicate observers are accepted here, so one registered twice hears each
			// change twice; Android's observable throws for both.
			lock (observers)
				observers.Add(observer);
		}

		public virtual void UnregisterDataSetObserver(DataSetObserver observer)
		{
			// An observer that was never registered is ignored here, where Android throws
			// IllegalStateException.
			lock (observers)
				observers.Remove(observer);
		}

		public virtual void NotifyDataSetChanged()
		{
			List<DataSetObserver> targets;
			lock (observers)
				targets = observers.ToList();
			foreach (var observer in targets)
				observer.OnChanged();
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter()
		{
		}

		public abstract T this[int position] { get; }

		/// <summary>Managed items are handed over in a peer, as Mono.Android does.</summary>
		public override Java.Lang.Object GetItem(int position)
		{
			object item = this[position];
			if (item == null || item is Java.Lang.Object)
				return (Java.Lang.Object)item;
			if (item is string text)
				return text;
			return new ManagedItem(item);
		}

		sealed class ManagedItem : Java.Lang.Object
		{
			readonly object item;

			public ManagedItem(object item)
			{
				this.item = item;
			}

			public override string ToString() => item.ToString();
		}
	}

	public abstract partial class AdapterView : ViewGroup
	{
		int laidOutCount;
		bool layoutPending;
		DataSetObserver observer;
		readonly Dictionary<View, int> rowTypes = new Dictionary<View, int>();

		/// <summary>A selection made before the rows are laid out, shown once they are.</summary>
		internal int pendingSelection = -1;

		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected abstract Java.Lang.Object RawAdapter { get; set; }

		internal IAdapter CurrentAdapter => RawAdapter as IAdapter;

		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal int SelectedItemPosition { get; set; } = -1;

		internal int FirstVisiblePosition { get; set; }

		public int LastVisiblePosition { get; internal set; } = -1;

		/// <summary>Rows shown at once before any scroll.</summary>
		internal const int VisibleRows = 8;

		internal int ItemCount => Children.Count;

		public long GetItemIdAtPosition(int position)
		{
			var adapter = CurrentAdapter;
			return adapter == null || position < 0 || position >= adapter.Count ? long.MinValue : adapter.GetItemId(position);
		}

		public virtual void SetSelection(int position)
		{
			SelectedItemPosition = position;
		}

		internal void PerformItemClick(int position)
		{
			var row = Children[position];
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, GetItemIdAtPosition(position)));
		}

		#region Rows

		internal void Observe(IAdapter oldAdapter, IAdapter newAdapter)
		{
			if (observer == null)
				observer = new ChangeObserver(this);
			oldAdapter?.UnregisterDataSetObserver(observer);
			newAdapter?.RegisterDataSetObserver(observer);
			RequestRows();
		}

		/// <summary>Asks for the rows again on the UI thread, once however often it is asked before then.</summary>
		internal void RequestRows()
		{
			if (layoutPending)
				return;
			layoutPending = true;
			RequestLayoutPass(LayoutNow);
		}

		/// <summary>Asks the adapter for Count and GetView of every row; old rows of the same type are handed back for reuse.</summary>
		internal void LayoutNow()
		{
			layoutPending = false;
			var adapter = CurrentAdapter;
			var scrap = new Dictionary<int, Queue<View>>();
			foreach (var row in Children) {
				int type;
				if (rowTypes.TryGetValue(row, out type)) {
					if (!scrap.ContainsKey(type))
						scrap[type] = new Queue<View>();
					scrap[type].Enqueue(row);
				}
			}
			RemoveAllViews();
			rowTypes.Clear();
			int count = adapter == null ? 0 : adapter.Count;
			for (int position = 0; position < count; position++) {
				int type = adapter.GetItemViewType(position);
				Queue<View> queue;
				View convert = scrap.TryGetValue(type, out queue) && queue.Count > 0 ? queue.Dequeue() : null;
				if (convert != null && convert.Parent is ViewGroup parent)
					parent.RemoveView(convert);
				var view = adapter.GetView(position, convert, this);
				if (view == null)
					throw new Java.Lang.IllegalStateException("The adapter gave no view for row " + position);
				if (view.Parent is ViewGroup other)
					other.RemoveView(view);
				AddView(view);
				rowTypes[view] = type;
			}
			if (LastVisiblePosition < 0 || count != laidOutCount) {
				int rows = ItemCount;
				if (pendingSelection >= 0 && rows > 0)
					FirstVisiblePosition = Math.Min(pendingSelection, rows - 1);
				pendingSelection = -1;
				LastVisiblePosition = Math.Min(rows, FirstVisiblePosition + VisibleRows) - 1;
			}
			laidOutCount = count;
		}

		sealed class ChangeObserver : DataSetObserver
		{
			readonly AdapterView list;

			public ChangeObserver(AdapterView list)
			{
				this.list = list;
			}

			public override void OnChanged()
			{
				list.RequestRows();
			}
		}

		#endregion

		internal override IEnumerable<KeyValuePair<string, View>> DumpChildren()
		{
			return Children.Select((row, index) => new KeyValuePair<string, View>("[" + index + "] ", row));
		}

		internal override void DumpDetails(StringBuilder line)
		{
			line.Append(" rows=").Append(ItemCount);
			if (SelectedItemPosition >= 0)
				line.Append(" selected=").Append(SelectedItemPosition);
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract T Adapter { get; set; }

		protected override Java.Lang.Object RawAdapter {
			get { return Adapter as Java.Lang.Object; }
			set { Adapter = (T)(object)value; }
		}
	}

	public abstract partial class AbsListView : AdapterView<IListAdapter>
	{
		IListAdapter adapter;
		readonly HashSet<int> checkedItems = new HashSet<int>();

		protected AbsListView(Context context) : base(context)
		{
		}

		protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override IListAdapter Adapter {
			get { return adapter; }
			set {
				// The checked positions survive a new adapter in this stub, whereas Android clears
				// them when the adapter is set.
				var old = adapter;
				adapter = value;
				FirstVisiblePosition = 0;
				LastVisiblePosition = -1;
				Observe(old, value);
			}
		}

		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

		public void SetItemChecked(int position, bool value)
		{
			// Recorded whatever the choice mode; Android ignores this call when the list has no
			// choice mode, and in single-choice mode it keeps only one row checked.
			if (value)
				checkedItems.Add(position);
			else
				checkedItems.Remove(position);
		}

		public override void SetSelection(int position)
		{
			base.SetSelection(position);
			int rows = ItemCount;
			if (rows == 0 || position < 0) {
				pendingSelection = position;
				return;
			}
			FirstVisiblePosition = Math.Min(position, rows - 1);
			LastVisiblePosition = Math.Min(rows, FirstVisiblePosition + VisibleRows) - 1;
		}

		/// <summary>A user's scroll that stops with lastVisible as the last row on screen.</summary>
		internal void ScrollTo(int lastVisible)
		{
			int rows = ItemCount;
			lastVisible = Math.Max(0, Math.Min(lastVisible, rows - 1));
			ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, ScrollState.TouchScroll));
			LastVisiblePosition = lastVisible;
			FirstVisiblePosition = Math.Max(0, lastVisible - VisibleRows + 1);
			ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, ScrollState.Idle));
		}

		public class ScrollStateChangedEventArgs : EventArgs
		{
			public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState)
			{
				View = view;
				ScrollState = scrollState;
			}

			public AbsListView View { get; private set; }
			public ScrollState ScrollState { get; private set; }
		}

	}

	public partial class ListView : AbsListView
	{
		public ListView(Context context) : base(context)
		{
		}

		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
