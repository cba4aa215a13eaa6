/*
 * Converts deserialized JSON models into the app's entity objects. ToArticle does the main
 * mapping: it builds Author, Category and Tag entities from nested Id/Name pairs, passes Cover and
 * Thumb through EncodePartial, and HTML-decodes the title. The extended overload reuses that
 * mapping and adds Content. The collection mappers wrap these conversions in LINQ Select.
 */
using System.Linq;
using System.Collections.Generic;
using PCLWebUtility;
using Zallatix.Mobile.Core.Json.Models;

namespace Zallatix.Mobile.Core.Extensions
{
	static class JsonModelsExtensions
	{
		internal static IEnumerable<Article> ToArticles(this IEnumerable<JsonArticle> jsonArticles)
		{
			// Select is lazy, so the mapping runs again each time the result is enumerated.
			return jsonArticles.Select(a => a.ToArticle());
		}

		internal static IEnumerable<Category> ToCategories(this IEnumerable<JsonKeyValue> jsonCategories)
		{
			return jsonCategories.Select(a => a.ToCategory());
		}

		internal static IEnumerable<Tag> ToTags(this IEnumerable<JsonKeyValue> jsonTags)
		{
			return jsonTags.Select(a => a.ToTag());
		}

		internal static Article ToArticle(this JsonArticle jsonArticle)
		{
			if (jsonArticle == null)
				return null;

			// Only the article itself is null-checked; a null Author, Tags or Categories throws
			// here. HtmlDecode turns "&amp;" into "&" in the title.
			return new Article
			{
				ArticleId = jsonArticle.ArticleId,
				Author = jsonArticle.Author.ToAuthor(),
				Categories = jsonArticle.Categories.ToCategories().ToList(),
				Tags = jsonArticle.Tags.ToTags().ToList(),
				Cover = jsonArticle.Cover.EncodePartial(),
				Date = jsonArticle.Date,
				IsFeatured = jsonArticle.IsFeatured,
				IsImportant = jsonArticle.IsImportant,
				IsLastMinutes = jsonArticle.IsLastMinutes,
				NextArticleId = jsonArticle.NextArticleId,
				Permalink = jsonArticle.Permalink,
				Thumb = jsonArticle.Thumb.EncodePartial(),
				Title = WebUtility.HtmlDecode(jsonArticle.Title)
			};
		}

		internal static Article ToArticle(this JsonArticleExtended jsonArticle)
		{
			if (jsonArticle == null)
				return null;

			// The cast selects the JsonArticle overload. Without it, overload resolution picks
			// this method again and it would recurse without end.
			var article = ToArticle((JsonArticle)jsonArticle);
			article.Content = jsonArticle.Content;

			return article;
		}

		internal static Author ToAuthor(this JsonKeyValue jsonKeyValue)
		{
			return new Author
			{
				AuthorId = jsonKeyValue.Id,
				Name = jsonKeyValue.Name
			};
		}

		internal static Tag ToTag(this JsonKeyValue jsonKeyValue)
		{
			return new Tag
			{
				TagId = jsonKeyValue.Id,
				Name = jsonKeyValue.Name
			};
		}

		internal static Category ToCategory(this JsonKeyValue jsonKeyValue)
		{
			return new Category
			{
				CategoryId = jsonKeyValue.Id,
				Name = jsonKeyValue.Name
			};
		}
	}
}
