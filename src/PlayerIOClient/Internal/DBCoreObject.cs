using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PlayerIOClient.Internal
{
	internal enum DeepAction { Get, Set, Remove }

	// The values of a DatabaseObject (by property name) or of a DatabaseArray (by index), and the
	// walk of a property expression through nested objects and arrays: "inventory.2.name" is
	// property "name" of the object at index 2 of the array in property "inventory".
	public abstract class DBCoreObject<T>
	{
		internal SortedDictionary<T, BigDBValue> ValuesDict = new SortedDictionary<T, BigDBValue>();

		internal void Set(T key, BigDBValue value) { ValuesDict[key] = value; }
		internal void Remove(T key) { ValuesDict.Remove(key); }

		internal abstract bool TryParseKey(string part, out T key);
		internal virtual void DeepSetAt(T key, BigDBValue value) { Set(key, value); }
		internal virtual void DeepRemoveAt(T key) { Remove(key); }

		internal BigDBValue DeepGet(string expression, bool throwOnMissing)
		{
			var value = PerformDeepAction(expression, DeepAction.Get, null);
			if (value == null && throwOnMissing)
				throw new Exception("Object does not have a value at: " + expression);
			return value;
		}

		internal void DeepSet(string expression, BigDBValue value) { PerformDeepAction(expression, DeepAction.Set, value); }

		// Gets, sets or removes the value the expression names; Get and Remove give the value found
		// (null when there is none), Set makes the objects and arrays missing on its way.
		internal BigDBValue PerformDeepAction(string expression, DeepAction action, BigDBValue value) { return perform(expression.Split('.'), 0, action, value); }

		BigDBValue perform(string[] path, int at, DeepAction action, BigDBValue value)
		{
			T key;
			if (!TryParseKey(path[at], out key))
			{
				if (action == DeepAction.Set)
					throw new ArgumentException("Not an array index: " + path[at] + " in " + string.Join(".", path));
				return null;
			}
			BigDBValue current;
			ValuesDict.TryGetValue(key, out current);
			if (at == path.Length - 1)
			{
				if (action == DeepAction.Set)
					DeepSetAt(key, current = value);
				else if (action == DeepAction.Remove && current != null)
					DeepRemoveAt(key);
				return current;
			}
			if (current == null)
			{
				if (action != DeepAction.Set)
					return null;
				int index;
				current = IsIndex(path[at + 1], out index) ? (BigDBValue)new BigDBValue.Array(new DatabaseArray()) : new BigDBValue.Object(new DatabaseObject());
				DeepSetAt(key, current);
			}
			if (current is BigDBValue.Array)
				return current.GetArray().Core.perform(path, at + 1, action, value);
			if (action != DeepAction.Set && !(current is BigDBValue.Object))
				return null;
			return current.GetObject().Core.perform(path, at + 1, action, value);
		}

		internal static bool IsIndex(string part, out int index) { return int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out index); }

		public override string ToString() { return "{" + string.Join(", ", ValuesDict.Select(p => p.Key + ": " + p.Value)) + "}"; }
	}

	internal class ObjectDBCoreObject : DBCoreObject<string>
	{
		internal override bool TryParseKey(string part, out string key) { key = part; return true; }
	}

	// An array's core keeps its DatabaseArray's count when a property expression sets or removes.
	internal class ArrayDBCoreObject : DBCoreObject<int>
	{
		readonly DatabaseArray array;
		internal ArrayDBCoreObject(DatabaseArray array) { this.array = array; }

		internal override bool TryParseKey(string part, out int key) { return IsIndex(part, out key); }
		internal override void DeepSetAt(int key, BigDBValue value) { Set(key, value); array.Count = Math.Max(array.Count, key + 1); }
		internal override void DeepRemoveAt(int key) { array.RemoveAt(key); }
		public override string ToString() { return "[" + string.Join(", ", ValuesDict.Select(p => p.Key + ": " + p.Value)) + "]"; }
	}
}
