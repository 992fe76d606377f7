using System;
using System.Linq;
using PlayerIOClient;
using Xunit;

public class BigDBTests
{
	static readonly BigDB db = Harness.SignIn().BigDB;

	static string NewKey() { return Guid.NewGuid().ToString("N"); }

	static DatabaseObject Get(string table, string key) { return Harness.Run<DatabaseObject>((s, e) => db.Load(table, key, s, e)); }

	static DatabaseObject Create(string table, string key, DatabaseObject obj) { return Harness.Run<DatabaseObject>((s, e) => db.CreateObject(table, key, obj, s, e)); }

	static void SaveAll(bool useOptimisticLocks, bool fullOverwrite, params DatabaseObject[] objects) { Harness.Run((s, e) => db.SaveChanges(useOptimisticLocks, fullOverwrite, objects, s, e)); }

	// Scores of a new group in table Scores (index byGroupScore: group asc, score desc), keys "group/score".
	static string Group(params int[] scores)
	{
		var group = NewKey();
		SaveAll(false, false, scores.Select(score => new DatabaseObject("Scores", group + "/" + score).Set("group", group).Set("score", score)).ToArray());
		return group;
	}

	static string[] Keys(DatabaseObject[] objects) { return objects.Select(o => o.Key.Substring(o.Key.IndexOf('/') + 1)).ToArray(); }

	[Fact]
	public void CreateObject()
	{
		var key = NewKey();
		var created = Create("Items", key, new DatabaseObject().Set("name", "sword"));
		Assert.Equal(new[] { "Items", key, "sword" }, new[] { created.Table, created.Key, created.GetString("name") });
		Assert.Equal("sword", Get("Items", key).GetString("name"));
	}

	[Fact]
	public void LoadMyPlayerObject()
	{
		var bob = Harness.SignIn("bob", "builder").BigDB;
		var me = Harness.Run<DatabaseObject>((s, e) => bob.LoadMyPlayerObject(s, e));
		Assert.Equal("{}", me.ToString());
		Assert.Null(Get("PlayerObjects", "bob"));
		Harness.Run((s, e) => me.Set("level", 2).Save(s, e));
		Assert.Equal(2, Harness.Run<DatabaseObject>((s, e) => bob.LoadMyPlayerObject(s, e)).GetInt("level"));
	}

	[Fact]
	public void Load()
	{
		Assert.Null(Get("Items", NewKey()));
	}

	[Fact]
	public void LoadOrCreate()
	{
		var key = NewKey();
		var created = Harness.Run<DatabaseObject>((s, e) => db.LoadOrCreate("Items", key, s, e));
		Assert.Equal(key, Get("Items", key).Key);
		Harness.Run((s, e) => created.Set("n", 1).Save(s, e));
		Assert.Equal(1, Harness.Run<DatabaseObject>((s, e) => db.LoadOrCreate("Items", key, s, e)).GetInt("n"));
	}

	[Fact]
	public void LoadKeys()
	{
		var key = NewKey();
		var missing = NewKey();
		Create("Items", key, new DatabaseObject().Set("n", 5));
		var loaded = Harness.Run<DatabaseObject[]>((s, e) => db.LoadKeys("Items", new[] { missing, key }, s, e));
		Assert.Equal(new[] { missing, key }, loaded.Select(o => o.Key));
		Assert.Equal("{}", loaded[0].ToString());
		Assert.Equal(5, loaded[1].GetInt("n"));
	}

	[Fact]
	public void LoadKeysOrCreate()
	{
		var key = NewKey();
		var missing = NewKey();
		Create("Items", key, new DatabaseObject().Set("n", 5));
		var loaded = Harness.Run<DatabaseObject[]>((s, e) => db.LoadKeysOrCreate("Items", new[] { key, missing }, s, e));
		Assert.Equal(5, loaded[0].GetInt("n"));
		Assert.Equal(missing, Get("Items", missing).Key);
	}

	[Fact]
	public void LoadSingle()
	{
		var group = Group(10, 30, 20);
		Assert.Equal(group + "/30", Harness.Run<DatabaseObject>((s, e) => db.LoadSingle("Scores", "byGroupScore", new object[] { group }, s, e)).Key);
		Assert.Equal(group + "/20", Harness.Run<DatabaseObject>((s, e) => db.LoadSingle("Scores", "byGroupScore", new object[] { group, 20 }, s, e)).Key);
		Assert.Null(Harness.Run<DatabaseObject>((s, e) => db.LoadSingle("Scores", "byGroupScore", new object[] { group, 25 }, s, e)));
	}

	[Fact]
	public void LoadRange()
	{
		var group = Group(10, 40, 30, 20);
		Assert.Equal(new[] { "30", "20", "10" }, Keys(Harness.Run<DatabaseObject[]>((s, e) => db.LoadRange("Scores", "byGroupScore", new object[] { group }, 35, null, 10, s, e))));
		Assert.Equal(new[] { "40", "30" }, Keys(Harness.Run<DatabaseObject[]>((s, e) => db.LoadRange("Scores", "byGroupScore", new object[] { group }, null, 15, 2, s, e))));
	}

	[Fact]
	public void SaveChanges()
	{
		var key = NewKey();
		var named = new DatabaseObject("Items", key).Set("n", 1);
		var unnamed = new DatabaseObject("Items", null).Set("n", 2);
		SaveAll(false, false, named, unnamed);
		Assert.Equal(2, Get("Items", unnamed.Key).GetInt("n"));
		SaveAll(false, false, named.Set("n", 3));
		Assert.Equal(3, Get("Items", key).GetInt("n"));
		SaveAll(false, true, new DatabaseObject("Items", key).Set("m", 4));
		Assert.Equal("{m: 4}", Get("Items", key).ToString());
	}

	[Fact]
	public void Save()
	{
		var key = NewKey();
		Create("Items", key, new DatabaseObject().Set("n", 1));
		var loaded = Get("Items", key);
		Harness.Run((s, e) => loaded.Set("n", 2).Save(s, e));
		Assert.Equal(2, Get("Items", key).GetInt("n"));
		Harness.Run((s, e) => db.DeleteKeys("Items", new[] { key }, s, e));
		Harness.Run((s, e) => loaded.Save(s, e));
		Assert.Equal(2, Get("Items", key).GetInt("n"));
		Assert.Throws<PlayerIOError>(() => new DatabaseObject("Items", key).Save(null, null));
	}

	[Fact]
	public void DeleteKeys()
	{
		var key = NewKey();
		var kept = NewKey();
		Create("Items", key, new DatabaseObject());
		Create("Items", kept, new DatabaseObject());
		Harness.Run((s, e) => db.DeleteKeys("Items", new[] { key }, s, e));
		Assert.Null(Get("Items", key));
		Assert.NotNull(Get("Items", kept));
	}

	[Fact]
	public void DeleteRange()
	{
		var group = Group(10, 20, 30, 40);
		Harness.Run((s, e) => db.DeleteRange("Scores", "byGroupScore", new object[] { group }, 30, 20, s, e));
		Assert.Equal(new[] { "40", "10" }, Keys(Harness.Run<DatabaseObject[]>((s, e) => db.LoadRange("Scores", "byGroupScore", new object[] { group }, null, null, 0, s, e))));
	}

	[Fact]
	public void PropertyExpressions()
	{
		var obj = new DatabaseObject().Set("inventory.2.name", "ring").Set("pos.x", 1.5);
		Assert.Equal(3, obj.GetArray("inventory").Count);
		Assert.Equal("ring", obj.GetObject("inventory.2").GetString("name"));
		Assert.Equal(1.5, obj.GetDouble("pos.x"));
		Assert.True(obj.Contains("inventory.2.name"));
		Assert.False(obj.Contains("inventory.1.name") || obj.Contains("pos.x.y") || obj.Contains("inventory.name"));
		Assert.Equal("none", obj.GetString("inventory.0.name", "none"));
		Assert.Throws<Exception>(() => obj.GetString("pos.y"));
		Assert.Throws<InvalidCastException>(() => obj.GetInt("pos.x"));
		Assert.Throws<InvalidCastException>(() => obj.Set("pos.x.z", 1));
		Assert.Throws<ArgumentException>(() => obj.Set("inventory.first", 1));
		obj.Remove("pos.x");
		Assert.Equal("{inventory: [2: {name: \"ring\"}], pos: {}}", obj.ToString());
		var array = new DatabaseArray().Add("a").Set("3.b", true);
		Assert.Equal(4, array.Count);
		Assert.True(array.GetBool("3.b"));
	}

	[Fact]
	public void DatabaseArrayInsertRemoveCount()
	{
		var array = new DatabaseArray().Add("a").Add("b").Add("c");
		array.Insert(1, "x");
		Assert.Equal(new object[] { "a", "x", "b", "c" }, array.ToArray());
		array.RemoveAt(0);
		array.Remove("2");
		Assert.Equal(new object[] { "x", "b" }, array.ToArray());
		Assert.Equal(2, array.Count);
		array.Insert(4, "far");
		Assert.Equal(5, array.Count);
		array.RemoveAt(4);
		Assert.Equal(2, array.Count);
		array.Count = 1;
		Assert.Equal(new object[] { "x" }, array.ToArray());
		var obj = new DatabaseObject().Set("list", new DatabaseArray().Add(1).Add(2).Add(3));
		obj.Remove("list.0");
		Assert.Equal(new object[] { 2, 3 }, obj.GetArray("list").ToArray());
		Assert.Equal(2, obj.GetArray("list").Count);
	}

	[Fact]
	public void EveryValueKindSurvivesSaveAndLoad()
	{
		var date = new DateTime(2026, 12, 11, 3, 4, 5, 678, DateTimeKind.Utc);
		var key = NewKey();
		Create("Items", key, new DatabaseObject()
			.Set("s", "text").Set("i", -42).Set("u", 4000000000u).Set("l", 1L << 40).Set("b", true).Set("f", 1.5f).Set("d", Math.PI)
			.Set("bytes", new byte[] { 0, 1, 255 }).Set("date", date).Set("obj.name", "inner")
			.Set("list", new DatabaseArray().Add(new DatabaseObject().Set("x", 1)).Add("two").Add(new DatabaseArray().Add(3L))));
		var o = Get("Items", key);
		Assert.Equal(new object[] { "text", -42, 4000000000u, 1L << 40, true, 1.5f, Math.PI, date }, new object[] { o.GetString("s"), o.GetInt("i"), o.GetUInt("u"), o.GetLong("l"), o.GetBool("b"), o.GetFloat("f"), o.GetDouble("d"), o.GetDateTime("date") });
		Assert.Equal(new byte[] { 0, 1, 255 }, o.GetBytes("bytes"));
		Assert.Equal("inner", o.GetString("obj.name"));
		Assert.Equal(new object[] { 1, "two", 3L }, new object[] { o.GetInt("list.0.x"), o.GetString("list.1"), o.GetLong("list.2.0") });
		Assert.Equal(3, o.GetArray("list").Count);
	}

	[Fact]
	public void FailuresReachTheErrorCallback()
	{
		var key = NewKey();
		Create("Items", key, new DatabaseObject());
		Assert.Equal(ErrorCode.ItemExists, Harness.Fails<DatabaseObject>((s, e) => db.CreateObject("Items", key, new DatabaseObject(), s, e)).ErrorCode);
		Assert.Equal(ErrorCode.ItemExists, Harness.Fails((s, e) => db.SaveChanges(false, false, new[] { new DatabaseObject("Items", key) }, s, e)).ErrorCode);

		var group = Group(10, 20);
		var first = Get("Scores", group + "/10");
		var second = Get("Scores", group + "/10");
		var other = Get("Scores", group + "/20");
		SaveAll(true, false, first.Set("score", 11));
		Assert.Equal(ErrorCode.ContainedOldData, Harness.Fails((s, e) => db.SaveChanges(true, false, new[] { other.Set("score", 21), second.Set("score", 12) }, s, e)).ErrorCode);
		Assert.Equal(new[] { 11, 20 }, new[] { Get("Scores", group + "/10").GetInt("score"), Get("Scores", group + "/20").GetInt("score") });
		Harness.Run((s, e) => db.DeleteKeys("Scores", new[] { group + "/20" }, s, e));
		Assert.Equal(ErrorCode.ContainedOldData, Harness.Fails((s, e) => db.SaveChanges(false, false, new[] { other }, s, e)).ErrorCode);

		Assert.Equal(ErrorCode.UndefinedIndex, Harness.Fails<DatabaseObject>((s, e) => db.LoadSingle("Scores", "byNothing", new object[] { 1 }, s, e)).ErrorCode);
		Assert.Equal(ErrorCode.UndefinedIndex, Harness.Fails<DatabaseObject[]>((s, e) => db.LoadRange("Items", "byGroupScore", null, null, null, 1, s, e)).ErrorCode);
		Assert.Equal(ErrorCode.UndefinedIndex, Harness.Fails((s, e) => db.DeleteRange("Scores", "byNothing", null, null, null, s, e)).ErrorCode);
	}
}
