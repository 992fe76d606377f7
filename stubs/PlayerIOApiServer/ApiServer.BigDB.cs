// API server stand-in: BigDB. Each game's tables are kept in memory, each object with a version
// for optimistic locks; the indexes are the data file's "index" lines. A call's changes are
// applied only when the whole call succeeds.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.PlayerIOChannel;

namespace PlayerIOApiServer
{
	public partial class ApiServer
	{
		class BigDBIndex
		{
			public string Table, Name;
			public string[] Properties;
			public bool[] Descending;
		}

		// "gameId/table" -> key -> object; a stored BigDBObject is never changed, only replaced.
		readonly Dictionary<string, SortedDictionary<string, BigDBObject>> tables = new Dictionary<string, SortedDictionary<string, BigDBObject>>();
		List<BigDBIndex> indexes;
		int lastVersion;

		partial void initBigDB()
		{
			indexes = Records("index").Select(r => new BigDBIndex()
			{
				Table = r[0],
				Name = r[1],
				Properties = r.Skip(2).Where((word, i) => i % 2 == 0).ToArray(),
				Descending = r.Skip(2).Where((word, i) => i % 2 == 1).Select(word => word == "desc").ToArray(),
			}).ToList();

			// CreateObjects: new objects, or with LoadExisting the stored ones where they exist.
			on<CreateObjectsArgs>(80, (args, session) =>
			{
				var pending = new Dictionary<Tuple<string, string>, BigDBObject>();
				var output = new BigDBObjectsOutput() { Objects = new List<BigDBObject>() };
				foreach (var o in args.Objects ?? new List<BigDBChangeset>())
				{
					var key = string.IsNullOrEmpty(o.Key) ? Guid.NewGuid().ToString("N") : o.Key;
					var existing = stored(session, o.Table, key, pending);
					if (existing != null && !args.LoadExisting)
						throw new PlayerIOError(ErrorCode.ItemExists, "Table " + o.Table + " already has an object with key " + key);
					output.Objects.Add(existing ?? (pending[Tuple.Create(o.Table, key)] = newVersion(key, o.Properties)));
				}
				commit(session, pending);
				return output;
			});
			// LoadObjects: a missing key gives an object with that key and no version.
			on<BigDBKeysArgs>(81, (args, session) => new BigDBObjectsOutput()
			{
				Objects = (args.Keys ?? new List<string>()).Select(key => stored(session, args.Table, key, null) ?? new BigDBObject() { Key = key }).ToList()
			});
			on<LoadMyPlayerObjectArgs>(82, (args, session) =>
			{
				var userId = requireSession(session).UserId;
				return new BigDBObjectsOutput() { Objects = new List<BigDBObject>() { stored(session, "PlayerObjects", userId, null) ?? new BigDBObject() { Key = userId } } };
			});
			// SaveObjectChanges: each changeset in order sees the ones before it.
			on<SaveObjectChangesArgs>(83, (args, session) =>
			{
				var pending = new Dictionary<Tuple<string, string>, BigDBObject>();
				var output = new BigDBObjectsOutput() { Objects = new List<BigDBObject>() };
				foreach (var change in args.Changesets ?? new List<BigDBChangeset>())
				{
					var key = string.IsNullOrEmpty(change.Key) ? Guid.NewGuid().ToString("N") : change.Key;
					var existing = stored(session, change.Table, key, pending);
					if (existing != null && change.Version == null && !args.FullOverwrite)
						throw new PlayerIOError(ErrorCode.ItemExists, "Table " + change.Table + " already has an object with key " + key);
					if (existing == null ? change.Version != null && !args.CreateIfMissing : args.UseOptimisticLocks && change.Version != null && change.Version != existing.Version)
						throw new PlayerIOError(ErrorCode.ContainedOldData, "Object " + key + " of table " + change.Table + " was changed or deleted since it was loaded");
					var saved = newVersion(key, change.Properties);
					pending[Tuple.Create(change.Table, key)] = saved;
					output.Objects.Add(new BigDBObject() { Key = key, Version = saved.Version });
				}
				commit(session, pending);
				return output;
			});
			on<BigDBKeysArgs>(84, (args, session) =>
			{
				var table = tableOf(session, args.Table);
				foreach (var key in args.Keys ?? new List<string>())
					table.Remove(key);
				return new BigDBObjectsOutput();
			});
			on<BigDBIndexRangeArgs>(85, (args, session) => new BigDBObjectsOutput() { Objects = scan(session, args).ToList() });
			on<BigDBIndexRangeArgs>(86, (args, session) =>
			{
				var table = tableOf(session, args.Table);
				foreach (var o in scan(session, args).ToList())
					table.Remove(o.Key);
				return new BigDBObjectsOutput();
			});
		}

		SortedDictionary<string, BigDBObject> tableOf(Session session, string table)
		{
			var name = requireSession(session).GameId + "/" + table;
			SortedDictionary<string, BigDBObject> objects;
			if (!tables.TryGetValue(name, out objects))
				tables[name] = objects = new SortedDictionary<string, BigDBObject>(StringComparer.Ordinal);
			return objects;
		}

		// The object as this call sees it: its pending change, else the stored one (or null).
		BigDBObject stored(Session session, string table, string key, Dictionary<Tuple<string, string>, BigDBObject> pending)
		{
			BigDBObject o;
			if (pending != null && pending.TryGetValue(Tuple.Create(table, key), out o))
				return o;
			tableOf(session, table).TryGetValue(key, out o);
			return o;
		}

		void commit(Session session, Dictionary<Tuple<string, string>, BigDBObject> pending)
		{
			foreach (var change in pending)
				tableOf(session, change.Key.Item1)[change.Key.Item2] = change.Value;
		}

		BigDBObject newVersion(string key, List<ObjectProperty> properties)
		{
			return new BigDBObject() { Key = key, Version = (++lastVersion).ToString(), Properties = properties ?? new List<ObjectProperty>() };
		}

		// The objects of the table that have every property of the index, in the index's order, from
		// the first at or after the start values to the last at or before the stop values (start and
		// stop may hold fewer values than the index has properties: a prefix); at most Limit when > 0.
		IEnumerable<BigDBObject> scan(Session session, BigDBIndexRangeArgs args)
		{
			var index = indexes.FirstOrDefault(i => i.Table == args.Table && i.Name == args.Index);
			if (index == null)
				throw new PlayerIOError(ErrorCode.UndefinedIndex, "Table " + args.Table + " has no index " + args.Index);
			var start = args.StartIndexValue ?? new List<ValueObject>();
			var stop = args.StopIndexValue ?? new List<ValueObject>();
			var found = tableOf(session, args.Table).Values
				.Select(o => new { Object = o, Values = index.Properties.Select(p => o.Properties.Where(op => op.Name == p).Select(op => op.Value).FirstOrDefault()).ToList() })
				.Where(e => e.Values.All(v => v != null) && compareIndexValues(index, e.Values, start) >= 0 && compareIndexValues(index, e.Values, stop) <= 0)
				.OrderBy(e => e.Values, Comparer<List<ValueObject>>.Create((a, b) => compareIndexValues(index, a, b)))
				.ThenBy(e => e.Object.Key, StringComparer.Ordinal)
				.Select(e => e.Object);
			return args.Limit > 0 ? found.Take(args.Limit) : found;
		}

		// Compares values in the index's order, as far as the shorter list goes.
		static int compareIndexValues(BigDBIndex index, List<ValueObject> a, List<ValueObject> b)
		{
			for (int i = 0; i < Math.Min(a.Count, b.Count); i++)
			{
				int c = compareValue(a[i], b[i]);
				if (c != 0)
					return index.Descending[i] ? -c : c;
			}
			return 0;
		}

		// Strings compare by ordinal, other kinds by their number (bools as 0 and 1, dates by time); a string comes before a number.
		static int compareValue(ValueObject a, ValueObject b)
		{
			bool aString = a.ValueType == BigDBValueType.String, bString = b.ValueType == BigDBValueType.String;
			if (aString || bString)
				return aString && bString ? string.CompareOrdinal(a.String, b.String) : bString.CompareTo(aString);
			return number(a).CompareTo(number(b));
		}

		static double number(ValueObject v)
		{
			switch (v.ValueType)
			{
				case BigDBValueType.Int: return v.Int32;
				case BigDBValueType.UInt: return v.UInt32;
				case BigDBValueType.Long: return v.Long;
				case BigDBValueType.Bool: return v.Bool ? 1 : 0;
				case BigDBValueType.Float: return v.Float;
				case BigDBValueType.Double: return v.Double;
				case BigDBValueType.DateTime: return v.DateTime;
			}
			return 0;
		}
	}
}
