// Stand-in for Mono.Android (Android.App.AlertDialog, Android.Content dialog events): the shown dialog is kept by the device and answered by a tap.
using System;
using System.Text;
using Android.Content;

namespace Android.Content
{
	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(DialogButtonType which)
		{
			Which = which;
		}

		public DialogButtonType Which { get; private set; }
	}
}

namespace Android.App
{
	public class AlertDialog : Java.Lang.Object
	{
		readonly Context context;
		string positiveText, negativeText;
		EventHandler<DialogClickEventArgs> positive, negative;

		AlertDialog(Context context)
		{
			this.context = context;
		}

		internal string TitleText { get; private set; }
		internal string MessageText { get; private set; }

		public void Show()
		{
			Device.Require().ShowDialog(this);
		}

		internal void Dismiss()
		{
			Device.Require().DismissDialog(this);
		}

		internal void Cancel()
		{
			Dismiss();
		}

		/// <summary>As a tap on the button: the dialog closes, then the button's handler runs.</summary>
		internal void Press(DialogButtonType which)
		{
			var handler = which == DialogButtonType.Positive ? positive : which == DialogButtonType.Negative ? negative : null;
			Dismiss();
			if (handler == null && (which == DialogButtonType.Positive ? positiveText : negativeText) == null)
				throw new InvalidOperationException("The dialog has no " + which.ToString().ToLowerInvariant() + " button.");
			handler?.Invoke(this, new DialogClickEventArgs(which));
		}

		internal string Describe()
		{
			var text = new StringBuilder();
			text.Append('"').Append(TitleText).Append('"');
			if (MessageText != null)
				text.Append(" \"").Append(MessageText).Append('"');
			if (positiveText != null)
				text.Append(" [positive: ").Append(positiveText).Append(']');
			if (negativeText != null)
				text.Append(" [negative: ").Append(negativeText).Append(']');
			return text.ToString();
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder(Context context)
			{
				dialog = new AlertDialog(context);
			}

			string Text(int resId) => dialog.context.Resources.GetString(resId);

			public Builder SetTitle(int titleId)
			{
				dialog.TitleText = Text(titleId);
				return this;
			}

			public Builder SetMessage(int messageId)
			{
				dialog.MessageText = Text(messageId);
				return this;
			}

			public Builder SetMessage(string message)
			{
				dialog.MessageText = message;
				return this;
			}

			public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
			{
				return SetPositiveButton(Text(textId), handler);
			}

			Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.positiveText = text;
				dialog.positive = handler;
				return this;
			}

			public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
			{
				return SetNegativeButton(Text(textId), handler);
			}

			Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.negativeText = text;
				dialog.negative = handler;
				return this;
			}

			/// <summary>
			/// Create gives back the one dialog this builder fills, on every call, so setters
			/// called after Create still change that dialog; Android's builder makes a new dialog
			/// on each Create.
			/// </summary>
			public AlertDialog Create()
			{
				return dialog;
			}
		}
	}
}
