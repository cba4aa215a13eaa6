// Stand-in for Mono.Android (Android.Views): views and view groups as plain objects; nothing is drawn, the screen dump reads them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags
	{
		Left = 3,
		Right = 5,
		Start = 8388611,
		End = 8388613,
	}

	public interface IViewParent
	{
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper()
		{
		}

		protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal int ThemeResId { get; set; }

		/// <summary>
		/// Only the id is kept in this stub; unlike Android, no theme is applied to styled
		/// attributes or resources.
		/// </summary>
		public virtual void SetTheme(int resid)
		{
			ThemeResId = resid;
		}
	}

	public partial class View : Java.Lang.Object
	{
		internal const int NoId = -1;

		EventHandler click;

		public View(Context context)
		{
			Context = context;
			Id = NoId;
			Alpha = 1;
			ScaleX = 1;
			ScaleY = 1;
		}

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Id = NoId;
			Alpha = 1;
			ScaleX = 1;
			ScaleY = 1;
		}

		public Context Context { get; internal set; }

		public virtual int Id { get; set; }

		public virtual ViewStates Visibility { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public IViewParent Parent { get; internal set; }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public float Alpha { get; set; }

		public float TranslationX { get; set; }

		public float ScaleX { get; set; }

		public float ScaleY { get; set; }

		internal int[] Padding { get; private set; } = new int[4];

		/// <summary>The XML attributes the view was inflated with (name without prefix to raw value).</summary>
		internal Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();

		internal string BackgroundSource { get; set; }

		public event EventHandler Click {
			add { click += value; }
			remove { click -= value; }
		}

		internal bool PerformClick()
		{
			var handler = click;
			if (handler == null)
				return false;
			handler(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Only the size is kept; unlike Android, no position is stored and a view group's children
		/// are not laid out by this call.
		/// </summary>
		public void Layout(int l, int t, int r, int b)
		{
			Width = r - l;
			Height = b - t;
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
			Padding = new[] { left, top, right, bottom };
		}

		public virtual void SetBackgroundResource(int resid)
		{
			BackgroundSource = resid == 0 ? null : Device.Require().AppResources.Describe(resid);
		}

		public virtual void SetBackgroundColor(Android.Graphics.Color color)
		{
			BackgroundSource = color.ToString();
		}

		public View FindViewById(int id)
		{
			return FindViewTraversal(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewTraversal(id);
		}

		internal virtual View FindViewTraversal(int id)
		{
			return id == Id && id != NoId ? this : null;
		}

		/// <summary>A layout pass: posted to the UI thread, so it runs after the current work (at once without a device).</summary>
		internal static void RequestLayoutPass(Action action)
		{
			var device = Device.Current;
			if (device == null)
				action();
			else
				device.Post(action);
		}

		#region Screen dump

		/// <summary>The name the dump shows for this view: its type.</summary>
		internal virtual string DumpName => GetType().Name;

		/// <summary>Adds this view's own facts (text, image, state) to its dump line.</summary>
		internal virtual void DumpDetails(StringBuilder line)
		{
		}

		/// <summary>The children to dump, each with a prefix (rows of a list carry their position).</summary>
		internal virtual IEnumerable<KeyValuePair<string, View>> DumpChildren()
		{
			return Enumerable.Empty<KeyValuePair<string, View>>();
		}

		#endregion
	}

	public partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int ChildCount => children.Count;

		internal View GetChildAt(int index)
		{
			return index >= 0 && index < children.Count ? children[index] : null;
		}

		public void AddView(View child)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add(child);
			child.Parent = this;
		}

		public void RemoveView(View view)
		{
			if (view != null && children.Remove(view))
				view.Parent = null;
		}

		internal void RemoveAllViews()
		{
			foreach (var child in children)
				child.Parent = null;
			children.Clear();
		}

		internal IReadOnlyList<View> Children => children;

		internal override View FindViewTraversal(int id)
		{
			if (id == Id && id != NoId)
				return this;
			foreach (var child in children.ToList()) {
				var found = child.FindViewTraversal(id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override IEnumerable<KeyValuePair<string, View>> DumpChildren()
		{
			return children.Select(c => new KeyValuePair<string, View>("", c));
		}
	}

	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException(string message) : base(message)
		{
		}
	}
}

namespace Java.Lang
{
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message)
		{
		}
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}
}
