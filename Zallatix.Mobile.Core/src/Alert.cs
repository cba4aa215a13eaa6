/*
 * Pairs an article with an alert type; both are set only within this assembly.
 */
using System;
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
	public class Alert : CoreEntity
	{
		public Article Article { get; internal set; }
		public AlertType Type { get; internal set; }
	}
}
