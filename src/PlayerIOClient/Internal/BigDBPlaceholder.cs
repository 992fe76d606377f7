// TEMPORARY compile-only placeholder: the BigDB work replaces this whole file.
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	public class DatabaseObject { }
}

namespace PlayerIOClient.Internal
{
	internal enum DeepAction { Get, Remove }

	internal class BigDBValue
	{
		public object GetAsObject() { throw new InvalidOperationException(); }
		public string GetString() { throw new InvalidOperationException(); }
		public int GetInt() { throw new InvalidOperationException(); }
		public uint GetUInt() { throw new InvalidOperationException(); }
		public long GetLong() { throw new InvalidOperationException(); }
		public bool GetBool() { throw new InvalidOperationException(); }
		public float GetFloat() { throw new InvalidOperationException(); }
		public double GetDouble() { throw new InvalidOperationException(); }
		public byte[] GetBytes() { throw new InvalidOperationException(); }
		public System.DateTime GetDateTime() { throw new InvalidOperationException(); }
		public DatabaseObject GetObject() { throw new InvalidOperationException(); }
		public DatabaseArray GetArray() { throw new InvalidOperationException(); }
		internal class String : BigDBValue { public String(string v) { } }
		internal class Int : BigDBValue { public Int(int v) { } }
		internal class UInt : BigDBValue { public UInt(uint v) { } }
		internal class Long : BigDBValue { public Long(long v) { } }
		internal class Bool : BigDBValue { public Bool(bool v) { } }
		internal class Float : BigDBValue { public Float(float v) { } }
		internal class Double : BigDBValue { public Double(double v) { } }
		internal class ByteArray : BigDBValue { public ByteArray(byte[] v) { } }
		internal class DateTime : BigDBValue { public DateTime(System.DateTime v) { } }
		internal class Object : BigDBValue { public Object(DatabaseObject v) { } }
		internal class Array : BigDBValue { public Array(DatabaseArray v) { } }
	}

	public class DBCoreObject<T>
	{
		internal SortedDictionary<T, BigDBValue> ValuesDict = new SortedDictionary<T, BigDBValue>();
		internal void Set(T key, BigDBValue value) { ValuesDict[key] = value; }
		internal void Remove(T key) { ValuesDict.Remove(key); }
		internal BigDBValue PerformDeepAction(string expression, DeepAction action, BigDBValue value) { throw new InvalidOperationException(); }
		internal BigDBValue DeepGet(string expression, bool throwOnMissing) { throw new InvalidOperationException(); }
		internal void DeepSet(string expression, BigDBValue value) { throw new InvalidOperationException(); }
	}

	internal class ArrayDBCoreObject : DBCoreObject<int> { }

	internal class BigDBImpl : BigDB
	{
		public BigDBImpl(PlayerIOChannel channel) { }
		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new InvalidOperationException(); }
	}
}
