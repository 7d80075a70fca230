/*
 * Checks that MyDBoxDataParser.ParseJson<T> maps JSON onto account, upload-chunk and
 * folder-listing types, including a nested quota object and entries that contain entries of their
 * own. It also checks that null, empty, truncated or mistyped input, or an unreadable date, gives
 * back null rather than an exception.
 */
using System;
using System.Linq;
using DBoxDataParser;
using Xunit;

public class DBoxDataParserTests
{
	[Fact]
	public void ParsesAccountWithQuota()
	{
		// The quota figures exceed Int32.MaxValue (2147483647), so this passes only if the quota
		// fields hold 64-bit values. The email key is parsed but never asserted.
		var account = MyDBoxDataParser.ParseJson<MyDBoxAccount>(
			"{\"uid\": 12345678, \"display_name\": \"John P. User\", \"country\": \"US\", \"referral_link\": \"https://example.test/r/x\", \"email\": \"u@example.test\"," +
			" \"quota_info\": {\"quota\": 2147483648000, \"shared\": 253738410565, \"normal\": 680031877871}}");

		Assert.Equal(12345678, account.uid);
		Assert.Equal("John P. User", account.display_name);
		Assert.Equal("US", account.country);
		Assert.Equal("https://example.test/r/x", account.referral_link);
		Assert.Equal(2147483648000L, account.quota_info.quota);
		Assert.Equal(253738410565L, account.quota_info.shared);
		Assert.Equal(680031877871L, account.quota_info.normal);
	}

	[Fact]
	public void ParsesChunkInfo()
	{
		var chunk = MyDBoxDataParser.ParseJson<MyDBoxChunkInfo>(
			"{\"upload_id\": \"v0k84B0AT9fYkfMUp0sBTA\", \"offset\": 31337, \"expires\": \"Tue, 19 Jul 2011 21:55:38 +0000\"}");

		Assert.Equal("v0k84B0AT9fYkfMUp0sBTA", chunk.upload_id);
		Assert.Equal(31337L, chunk.offset);
		// Comparing after ToUniversalTime makes the +0000 expiry check give the same result on any
		// machine, whatever DateTimeKind the parser returns.
		Assert.Equal(new DateTime(2011, 7, 19, 21, 55, 38, DateTimeKind.Utc), chunk.expires.ToUniversalTime());
	}

	[Fact]
	public void ParsesFolderContentsWithNestedEntries()
	{
		var folder = MyDBoxDataParser.ParseJson<MyDBoxFolderContents>(
			"{\"contents\": [" +
			"{\"path\": \"/Photos\", \"is_dir\": true, \"root\": \"dropbox\", \"contents\": [" +
			"{\"path\": \"/Photos/a.jpg\", \"is_dir\": false, \"root\": \"dropbox\", \"is_deleted\": true}]}," +
			"{\"path\": \"/b.txt\", \"is_dir\": false, \"root\": \"app_folder\"}]}");

		// The first entry's own contents array must become child entries of the same type.
		var entries = folder.Contents.ToList();
		Assert.Equal(2, entries.Count);
		Assert.Equal("/Photos", entries[0].path);
		Assert.True(entries[0].is_dir);
		Assert.Equal("dropbox", entries[0].root);
		var nested = entries[0].contents.Single();
		Assert.Equal("/Photos/a.jpg", nested.path);
		Assert.False(nested.is_dir);
		Assert.True(nested.is_deleted);
		Assert.Equal("app_folder", entries[1].root);
		// Keys missing from the JSON keep their defaults: is_deleted stays false and contents
		// stays null, not an empty collection.
		Assert.False(entries[1].is_deleted);
		Assert.Null(entries[1].contents);
	}

	[Theory]
	[InlineData(null)]
	[InlineData("")]
	[InlineData("{\"uid\": ")]
	[InlineData("{\"uid\": \"not a number\"}")]
	public void EmptyOrMalformedJsonAnswersNull(string json)
	{
		Assert.Null(MyDBoxDataParser.ParseJson<MyDBoxAccount>(json));
	}

	[Fact]
	public void UnreadableExpiryAnswersNull()
	{
		// One field that is not a date makes the whole parse answer null, even though upload_id on
		// its own was valid.
		Assert.Null(MyDBoxDataParser.ParseJson<MyDBoxChunkInfo>("{\"upload_id\": \"x\", \"expires\": \"someday\"}"));
	}
}
