/*
 * Exercises small core helpers: relative-time text, partial URL encoding, both JSON deserializers
 * on one article payload, and the messenger's delivery by message type. The relative-time cases
 * sit just either side of each unit's threshold. The deserializer theory runs the same payload and
 * assertions through each IJsonDeserializer, so both must agree once ToArticle has converted the
 * JSON model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Json.Models;
using Zallatix.Mobile.Core.Messages;
using Zallatix.Mobile.Core.Services;

namespace Zallatix.Tests
{
	public class CoreHelpersTests
	{
		/// <summary>
		/// Each pair is minutes in the past and the text expected, e.g. 1.9 minutes is still "Ahora
		/// mismo" while 2.1 gives "Hace 2 minutos", and 47 hours reads as one day while 49 hours
		/// reads as two.
		/// </summary>
		[Theory]
		[InlineData(1.9, "Ahora mismo")]
		[InlineData(2.1, "Hace 2 minutos")]
		[InlineData(61, "Hace 1 hora")]
		[InlineData(121, "Hace 2 horas")]
		[InlineData(47 * 60, "Hace 1 día")]
		[InlineData(49 * 60, "Hace 2 días")]
		[InlineData(14 * 1440 + 1, "Hace 2 semanas")]
		[InlineData(30 * 1440 + 1, "Hace 1 meses")]
		public void ToRelativeTime_Boundaries(double minutesAgo, string expected)
		{
			Assert.Equal(expected, DateTime.UtcNow.AddMinutes(-minutesAgo).ToRelativeTime());
		}

		[Fact]
		public void EncodePartial_EncodesEachPathPart_AndKeepsTheHostAndPort()
		{
			// Spaces become + and ?, = and & are percent-encoded, while the scheme, host and port
			// 8080 stay as given.
			Assert.Equal("http://127.0.0.1:8080/a+b%3Fc%3Dd%26e", "http://127.0.0.1:8080/a b?c=d&e".EncodePartial());
		}

		/// <summary>
		/// Title holds HTML entities and Cover holds a space, so the assertions check entity
		/// decoding and cover encoding; Author and Tags use Id keys that ToArticle maps to AuthorId
		/// and TagId.
		/// </summary>
		const string ArticlePayload = "{\"ArticleId\":\"a7\",\"Permalink\":\"http://127.0.0.1/a7\",\"Title\":\"Uno &amp; m&aacute;s\",\"Cover\":\"http://127.0.0.1/c 1.jpg\",\"Thumb\":\"http://127.0.0.1/t.jpg\","
			+ "\"Date\":1700000000,\"IsFeatured\":true,\"IsLastMinutes\":false,\"IsImportant\":true,\"NextArticleId\":\"a6\","
			+ "\"Author\":{\"Id\":\"au1\",\"Name\":\"Autora\"},\"Tags\":[{\"Id\":\"t1\",\"Name\":\"Uno\"},{\"Id\":\"t2\",\"Name\":\"Dos\"}],"
			+ "\"Categories\":[{\"Id\":\"c1\",\"Name\":\"Noticias\"}]}";

		[Theory]
		[InlineData(typeof(JsonDotNetDeserializer))]
		[InlineData(typeof(DataContractDeserializer))]
		public void Deserializers_ReadArticlePayload(Type deserializerType)
		{
			// Each deserializer type needs a public parameterless constructor for
			// Activator.CreateInstance.
			var deserializer = (IJsonDeserializer)Activator.CreateInstance(deserializerType);

			var json = deserializer.Deserialize<JsonArticle>(ArticlePayload);
			var article = json.ToArticle();

			Assert.Equal("a7", article.ArticleId);
			Assert.Equal("http://127.0.0.1/a7", article.Permalink);
			Assert.Equal("Uno & más", article.Title);
			Assert.Equal("http://127.0.0.1/c+1.jpg", article.Cover);
			Assert.Equal(1700000000, article.Date);
			Assert.True(article.IsFeatured && article.IsImportant && !article.IsLastMinutes);
			Assert.Equal("a6", article.NextArticleId);
			Assert.Equal("au1", article.Author.AuthorId);
			Assert.Equal("Autora", article.Author.Name);
			Assert.Equal(new[] { "t1", "t2" }, article.Tags.Select(t => t.TagId));
			Assert.Equal("Noticias", Assert.Single(article.Categories).Name);
		}

		/// <summary>
		/// Message types local to the test; OtherMessage shows that publishing one type reaches
		/// only subscribers of that type.
		/// </summary>
		class PingMessage : MessageBase
		{
			public int Value { get; set; }
		}

		class OtherMessage : MessageBase
		{
		}

		[Fact]
		public void Messenger_DeliversSubscribedType_AndHonoursPredicate()
		{
			// ImmediateScheduler runs each handler during Publish, so the lists can be checked
			// right after without waiting.
			var messenger = new MessengerService(ImmediateScheduler.Instance);
			var all = new List<int>();
			var filtered = new List<int>();
			var other = 0;
			var subscription = messenger.Subscribe<PingMessage>(m => all.Add(m.Value));
			// The predicate drops Value 1, and this subscription is never disposed, so it still
			// receives 3.
			messenger.Subscribe<PingMessage>(m => filtered.Add(m.Value), m => m.Value > 1);
			messenger.Subscribe<OtherMessage>(m => other++);

			messenger.Publish(new PingMessage { Value = 1 });
			messenger.Publish(new OtherMessage());
			messenger.Publish(new PingMessage { Value = 2 });
			// Disposing the first subscription stops only that handler, so 3 reaches the filtered
			// list but not the other one.
			subscription.Dispose();
			messenger.Publish(new PingMessage { Value = 3 });

			Assert.Equal(new[] { 1, 2 }, all);
			Assert.Equal(new[] { 2, 3 }, filtered);
			Assert.Equal(1, other);
			// A null predicate is rejected when subscribing, with ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => messenger.Subscribe<PingMessage>(m => { }, null));
		}
	}
}
