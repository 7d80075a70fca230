/*
 * Reads JSON files, picks a parser from each file-name prefix and prints the parsed object field
 * by field. Main builds the file list, sorts it, then for each file prints a header, reads the
 * whole text and hands it to one MyDBoxDataParser or MyGoogleDriveDataParser call. The result goes
 * to the Print overload that matches its static type. Each Print overload writes "(null)" for a
 * null object instead of failing, and folder entries are walked recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DBoxDataParser;
using MyGoogleDrive.Data.Parser;

/// <summary>
/// Parses each JSON file named on the command line (or every file in data/ beside the program) as
/// the type its name starts with, and prints the parsed fields.
/// </summary>
internal class Program
{
	private static void Main(string[] args)
	{
		// With no arguments the list comes from the data folder under the program's base
		// directory; GetFiles throws DirectoryNotFoundException when that folder does not exist,
		// and an empty folder prints nothing.
		if (args.Length == 0)
			args = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "*.json");
		// Sorting keeps the output order stable; all paths from the data folder share one
		// directory, so they come out ordered by file name.
		Array.Sort(args);
		foreach (string file in args)
		{
			string name = Path.GetFileName(file);
			string json = File.ReadAllText(file);
			Console.WriteLine("== " + name);
			// The first matching prefix wins, so drive-filelist is tested before drive-file: a
			// name such as drive-filelist1.json also starts with drive-file and would otherwise be
			// parsed as a single file.
			if (name.StartsWith("dbox-account"))
				Print(MyDBoxDataParser.ParseJson<MyDBoxAccount>(json));
			else if (name.StartsWith("dbox-chunk"))
				Print(MyDBoxDataParser.ParseJson<MyDBoxChunkInfo>(json));
			else if (name.StartsWith("dbox-folder"))
				Print(MyDBoxDataParser.ParseJson<MyDBoxFolderContents>(json));
			else if (name.StartsWith("drive-dictionary"))
				Print(MyGoogleDriveDataParser.ParseAsDictionary(json));
			else if (name.StartsWith("drive-filelist"))
				Print(MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfoList(json));
			else if (name.StartsWith("drive-file"))
				Print(MyGoogleDriveDataParser.ParseAsMyGoogleDriveFileInfo(json));
			else if (name.StartsWith("drive-user"))
				Print(MyGoogleDriveDataParser.ParseAsMyGoogleDriveUser(json));
			else
				Console.WriteLine("unknown kind; name the file dbox-account, dbox-chunk, dbox-folder, drive-dictionary, drive-file, drive-filelist or drive-user");
		}
	}

	private static void Print(MyDBoxAccount a)
	{
		if (a == null) { Console.WriteLine("(null)"); return; }
		Console.WriteLine("uid={0} display_name={1} country={2} referral_link={3}", a.uid, a.display_name, a.country, a.referral_link);
		if (a.quota_info != null)
			Console.WriteLine("quota_info: quota={0} shared={1} normal={2}", a.quota_info.quota, a.quota_info.shared, a.quota_info.normal);
	}

	private static void Print(MyDBoxChunkInfo c)
	{
		if (c == null) { Console.WriteLine("(null)"); return; }
		// ToUniversalTime gives a UTC value, so the round-trip "o" format writes the time with a
		// trailing Z.
		Console.WriteLine("upload_id={0} offset={1} expires={2:o}", c.upload_id, c.offset, c.expires.ToUniversalTime());
	}

	private static void Print(MyDBoxFolderContents f)
	{
		if (f == null) { Console.WriteLine("(null)"); return; }
		Print(f.Contents, "");
	}

	/// <summary>
	/// Recursion stops at a null contents list, and each level adds two spaces, so a child of a
	/// top-level entry gets two leading spaces and a grandchild four.
	/// </summary>
	private static void Print(IEnumerable<MyFileSystemInfo> entries, string indent)
	{
		if (entries == null)
			return;
		foreach (MyFileSystemInfo e in entries)
		{
			Console.WriteLine("{0}path={1} is_dir={2} is_deleted={3} root={4}", indent, e.path, e.is_dir, e.is_deleted, e.root);
			Print(e.contents, indent + "  ");
		}
	}

	private static void Print(Dictionary<string, string> d)
	{
		if (d == null) { Console.WriteLine("(null)"); return; }
		foreach (KeyValuePair<string, string> pair in d)
			Console.WriteLine("{0}={1}", pair.Key, pair.Value);
	}

	private static void Print(List<MyGoogleDriveFileInfo> files)
	{
		if (files == null) { Console.WriteLine("(null)"); return; }
		foreach (MyGoogleDriveFileInfo f in files)
			Print(f);
	}

	private static void Print(MyGoogleDriveFileInfo f)
	{
		if (f == null) { Console.WriteLine("(null)"); return; }
		Console.WriteLine("id={0} title={1} mimeType={2} description={3} createdDate={4:o} modifiedDate={5:o}",
			f.id, f.title, f.mimeType, f.description, f.createdDate.ToUniversalTime(), f.modifiedDate.ToUniversalTime());
	}

	private static void Print(MyGoogleDriveUser u)
	{
		if (u == null) { Console.WriteLine("(null)"); return; }
		Console.WriteLine("name={0} quotaBytesTotal={1} quotaBytesUsed={2} rootFolderId={3}", u.name, u.quotaBytesTotal, u.quotaBytesUsed, u.rootFolderId);
	}
}
