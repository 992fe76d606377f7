using System;
using System.Collections.Generic;
using System.Linq;
using MicroProtobuf;
using static PlayerIOClient.Internal.PlayerIOChannel;

namespace PlayerIOClient.Internal
{
	internal class BigDBImpl : BigDB
	{
		// The table LoadMyPlayerObject reads, keyed by the signed-in player's user id.
		const string PlayerObjectsTable = "PlayerObjects";

		private PlayerIOChannel channel;

		public BigDBImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			create(table, new[] { key }, obj, false, objects => successCallback(objects[0]), successCallback, errorCallback);
		}

		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(82, new LoadMyPlayerObjectArgs(), PlayerObjectsTable, objects => successCallback(objects[0]), successCallback, errorCallback);
		}

		public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(81, new BigDBKeysArgs() { Table = table, Keys = new List<string>() { key } }, table, objects => successCallback(objects[0].Version == null ? null : objects[0]), successCallback, errorCallback);
		}

		public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			create(table, new[] { key }, new DatabaseObject(), true, objects => successCallback(objects[0]), successCallback, errorCallback);
		}

		public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(81, new BigDBKeysArgs() { Table = table, Keys = keys.ToList() }, table, objects => successCallback(objects), successCallback, errorCallback);
		}

		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			create(table, keys, new DatabaseObject(), true, objects => successCallback(objects), successCallback, errorCallback);
		}

		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(85, rangeArgs(table, index, indexValue, null, null, 1), table, objects => successCallback(objects.FirstOrDefault()), successCallback, errorCallback);
		}

		public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(85, rangeArgs(table, index, indexPath, start, stop, limit), table, objects => successCallback(objects), successCallback, errorCallback);
		}

		// Objects without a key get one from the server; every saved object gets its new version.
		protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var args = new SaveObjectChangesArgs() { UseOptimisticLocks = useOptimisticLocks, FullOverwrite = fullOverwrite, CreateIfMissing = createIfMissing, Changesets = objects.Select(o => changeset(o.Table, o.Key, o.Version, o)).ToList() };
			channel.Call<SaveObjectChangesArgs, BigDBObjectsOutput, PlayerIOError>(83, args, delegate (BigDBObjectsOutput output)
			{
				for (int i = 0; i < objects.Length; i++)
				{
					objects[i].Key = output.Objects[i].Key;
					objects[i].Version = output.Objects[i].Version;
					objects[i].Owner = this;
				}
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(84, new BigDBKeysArgs() { Table = table, Keys = keys.ToList() }, table, objects => successCallback(), successCallback, errorCallback);
		}

		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			call(86, rangeArgs(table, index, indexPath, start, stop, 0), table, objects => successCallback(), successCallback, errorCallback);
		}

		void create(string table, string[] keys, DatabaseObject obj, bool loadExisting, Callback<DatabaseObject[]> success, Delegate gameCallback, Callback<PlayerIOError> errorCallback)
		{
			call(80, new CreateObjectsArgs() { Objects = keys.Select(key => changeset(table, key, null, obj)).ToList(), LoadExisting = loadExisting }, table, success, gameCallback, errorCallback);
		}

		// Calls a method that answers with objects of the table; success (which hands them to the
		// game's callback) runs only when the game gave a callback.
		void call<TArgs>(int method, TArgs args, string table, Callback<DatabaseObject[]> success, Delegate gameCallback, Callback<PlayerIOError> errorCallback) where TArgs : IProtobufMessage
		{
			channel.Call<TArgs, BigDBObjectsOutput, PlayerIOError>(method, args, delegate (BigDBObjectsOutput output)
			{
				var objects = (output.Objects ?? new List<BigDBObject>()).Select(o => toObject(table, o)).ToArray();
				if (gameCallback != null)
					success(objects);
			}, errorCallback);
		}

		DatabaseObject toObject(string table, BigDBObject o)
		{
			var result = BigDBValue.ToObject(o.Properties);
			result.Table = table;
			result.Key = o.Key;
			result.Version = o.Version;
			result.Owner = this;
			return result;
		}

		static BigDBChangeset changeset(string table, string key, string version, DatabaseObject obj)
		{
			return new BigDBChangeset() { Table = table, Key = key, Version = version, Properties = BigDBValue.ToProperties(obj.Core) };
		}

		// The index values from the path, then start (or stop) as the next property's value when given.
		static BigDBIndexRangeArgs rangeArgs(string table, string index, object[] indexPath, object start, object stop, int limit)
		{
			var path = (indexPath ?? new object[0]).Select(BigDBValue.IndexValue);
			return new BigDBIndexRangeArgs()
			{
				Table = table,
				Index = index,
				StartIndexValue = (start == null ? path : path.Concat(new[] { BigDBValue.IndexValue(start) })).ToList(),
				StopIndexValue = (stop == null ? path : path.Concat(new[] { BigDBValue.IndexValue(stop) })).ToList(),
				Limit = limit,
			};
		}
	}
}
