/*
 * Checks each of MyGoogleDriveDataParser's parsers: a flat key-to-string dictionary, a single file
 * record with ISO 8601 dates, a file list read from an items array, and a user record with quota
 * figures. Empty or null input answers null for every parser. Unlike ParseJson in the other parser
 * tests, malformed JSON, or an object value in the dictionary parse, throws a JsonException.
 */
using System;
using MyGoogleDrive.Data.Parser;
using Newtonsoft.Json;
using Xunit;

public class MyGoogleDriveDataParserTests
{
	/// <summary>
	/// File1 fills every field asserted below, while Folder leaves out both dates so the list test
	/// can see what a missing date becomes.
	/// </summary>
	const string File1 = "{\"kind\": \"drive#file\", \"id\": \"0B1\", \"title\": \"report.pdf\", \"mimeType\": \"application/pdf\", \"description\": \"Q1\"," +
		" \"createdDate\": \"2013-01-02T03:04:05.000Z\", \"modifiedDate\": \"2013-02-03T04:05:06.000Z\"}";
	const string Folder = "{\"id\": \"0B2\", \"title\": \"Photos\", \"mimeType\": \"application/vnd.google-apps.folder\"}";

	[Fact]
	public void ParsesDictionary()
	{
		var data = MyGoogleDriveDataParser.ParseAsDictionary("{\"access_token\": \"ya29.x\", \"expires_in\": 3600}");

		Assert.Equal("ya29.x", data["access_token"]);
		// The numeric expires_in comes back as the text "3600", so the dictionary holds values as
		// strings.
		Assert.Equal("3600", data["expires_in"]);
	}

	[Fact]
	public void ParsesFileInfo()
	{
		var file = MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfo(File1);

		Assert.Equal("0B1", file.id);
		Assert.Equal("report.pdf", file.title);
		Assert.Equal("application/pdf", file.mimeType);
		Assert.Equal("Q1", file.description);
		// The trailing Z marks UTC, and converting before comparing makes the check give the same
		// result in any local time zone.
		Assert.Equal(new DateTime(2013, 1, 2, 3, 4, 5, DateTimeKind.Utc), file.createdDate.ToUniversalTime());
		Assert.Equal(new DateTime(2013, 2, 3, 4, 5, 6, DateTimeKind.Utc), file.modifiedDate.ToUniversalTime());
	}

	[Fact]
	public void ParsesFileInfoListFromItems()
	{
		var files = MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfoList("{\"kind\": \"drive#fileList\", \"items\": [" + File1 + "," + Folder + "]}");

		Assert.Equal(2, files.Count);
		Assert.Equal("0B1", files[0].id);
		Assert.Equal("Photos", files[1].title);
		// A record without createdDate gets DateTime.MinValue rather than failing the parse.
		Assert.Equal(DateTime.MinValue, files[1].createdDate);
	}

	[Fact]
	public void ParsesUser()
	{
		var user = MyGoogleDriveDataParser.ParseAsMyGoogleDriveUser(
			"{\"kind\": \"drive#about\", \"name\": \"Jane\", \"quotaBytesTotal\": \"16106127360\", \"quotaBytesUsed\": \"1234\", \"rootFolderId\": \"0AR\"}");

		Assert.Equal("Jane", user.name);
		// quotaBytesTotal arrives as a JSON string yet must become a long, and its value is larger
		// than Int32.MaxValue.
		Assert.Equal(16106127360L, user.quotaBytesTotal);
		Assert.Equal(1234L, user.quotaBytesUsed);
		Assert.Equal("0AR", user.rootFolderId);
	}

	/// <summary>
	/// A list with no items key and a list whose items array is empty both answer null, not an
	/// empty list.
	/// </summary>
	[Theory]
	[InlineData(null)]
	[InlineData("")]
	[InlineData("{\"kind\": \"drive#fileList\"}")]
	[InlineData("{\"items\": []}")]
	public void FileInfoListIsNullWithoutItems(string json)
	{
		Assert.Null(MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfoList(json));
	}

	[Fact]
	public void EmptyInputAnswersNullForEveryParse()
	{
		Assert.Null(MyGoogleDriveDataParser.ParseAsDictionary(""));
		Assert.Null(MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfo(null));
		Assert.Null(MyGoogleDriveDataParser.ParseAsMyGoogleDriveUser(""));
	}

	[Fact]
	public void MalformedOrNestedJsonThrows()
	{
		Assert.ThrowsAny<JsonException>(() => MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfo("{\"id\": "));
		// The dictionary parse accepts only flat values. A nested object throws rather than being
		// flattened.
		Assert.ThrowsAny<JsonException>(() => MyGoogleDriveDataParser.ParseAsDictionary("{\"user\": {\"name\": \"x\"}}"));
	}
}
