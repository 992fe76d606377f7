using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static PlayerIOClient.Internal.PlayerIOChannel;

namespace PlayerIOClient.Internal
{
	// One value in a DatabaseObject or DatabaseArray, of one of eleven kinds; a getter of another
	// kind than the value's throws.
	internal abstract class BigDBValue
	{
		static readonly System.DateTime epoch = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public abstract object GetAsObject();
		internal abstract ValueObject ToWire();

		public virtual string GetString() { throw wrongKind("string"); }
		public virtual int GetInt() { throw wrongKind("int"); }
		public virtual uint GetUInt() { throw wrongKind("uint"); }
		public virtual long GetLong() { throw wrongKind("long"); }
		public virtual bool GetBool() { throw wrongKind("bool"); }
		public virtual float GetFloat() { throw wrongKind("float"); }
		public virtual double GetDouble() { throw wrongKind("double"); }
		public virtual byte[] GetBytes() { throw wrongKind("byte array"); }
		public virtual System.DateTime GetDateTime() { throw wrongKind("DateTime"); }
		public virtual DatabaseObject GetObject() { throw wrongKind("object"); }
		public virtual DatabaseArray GetArray() { throw wrongKind("array"); }

		Exception wrongKind(string kind) { return new InvalidCastException("The BigDB value " + this + " is of kind " + GetType().Name + ", not " + kind); }

		public override string ToString() { return Convert.ToString(GetAsObject(), CultureInfo.InvariantCulture); }

		internal class String : BigDBValue
		{
			readonly string value;
			public String(string value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override string GetString() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.String, String = value }; }
			public override string ToString() { return "\"" + value + "\""; }
		}

		internal class Int : BigDBValue
		{
			readonly int value;
			public Int(int value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override int GetInt() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Int, Int32 = value }; }
		}

		internal class UInt : BigDBValue
		{
			readonly uint value;
			public UInt(uint value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override uint GetUInt() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.UInt, UInt32 = value }; }
		}

		internal class Long : BigDBValue
		{
			readonly long value;
			public Long(long value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override long GetLong() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Long, Long = value }; }
		}

		internal class Bool : BigDBValue
		{
			readonly bool value;
			public Bool(bool value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override bool GetBool() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Bool, Bool = value }; }
		}

		internal class Float : BigDBValue
		{
			readonly float value;
			public Float(float value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override float GetFloat() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Float, Float = value }; }
		}

		internal class Double : BigDBValue
		{
			readonly double value;
			public Double(double value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override double GetDouble() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Double, Double = value }; }
		}

		internal class ByteArray : BigDBValue
		{
			readonly byte[] value;
			public ByteArray(byte[] value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override byte[] GetBytes() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.ByteArray, ByteArray = value }; }
			public override string ToString() { return "bytes:" + Convert.ToBase64String(value); }
		}

		// Kept to the millisecond, as milliseconds since 1970 UTC.
		internal class DateTime : BigDBValue
		{
			readonly System.DateTime value;
			public DateTime(System.DateTime value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override System.DateTime GetDateTime() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.DateTime, DateTime = (long)(value.ToUniversalTime() - epoch).TotalMilliseconds }; }
			public override string ToString() { return value.ToString("o"); }
		}

		internal class Object : BigDBValue
		{
			readonly DatabaseObject value;
			public Object(DatabaseObject value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override DatabaseObject GetObject() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Object, ObjectProperties = ToProperties(value.Core) }; }
		}

		internal class Array : BigDBValue
		{
			readonly DatabaseArray value;
			public Array(DatabaseArray value) { this.value = value; }
			public override object GetAsObject() { return value; }
			public override DatabaseArray GetArray() { return value; }
			internal override ValueObject ToWire() { return new ValueObject() { ValueType = BigDBValueType.Array, ArrayProperties = value.Core.ValuesDict.Select(p => new ArrayProperty() { Index = p.Key, Value = p.Value.ToWire() }).ToList() }; }
		}

		internal static List<ObjectProperty> ToProperties(DBCoreObject<string> core)
		{
			return core.ValuesDict.Select(p => new ObjectProperty() { Name = p.Key, Value = p.Value.ToWire() }).ToList();
		}

		internal static DatabaseObject ToObject(List<ObjectProperty> properties)
		{
			var result = new DatabaseObject();
			foreach (var property in properties ?? new List<ObjectProperty>())
				result.Core.Set(property.Name, FromWire(property.Value));
			return result;
		}

		internal static BigDBValue FromWire(ValueObject value)
		{
			switch (value.ValueType)
			{
				case BigDBValueType.String: return new String(value.String);
				case BigDBValueType.Int: return new Int(value.Int32);
				case BigDBValueType.UInt: return new UInt(value.UInt32);
				case BigDBValueType.Long: return new Long(value.Long);
				case BigDBValueType.Bool: return new Bool(value.Bool);
				case BigDBValueType.Float: return new Float(value.Float);
				case BigDBValueType.Double: return new Double(value.Double);
				case BigDBValueType.ByteArray: return new ByteArray(value.ByteArray);
				case BigDBValueType.DateTime: return new DateTime(epoch.AddMilliseconds(value.DateTime));
				case BigDBValueType.Object: return new Object(ToObject(value.ObjectProperties));
			}
			var array = new DatabaseArray();
			foreach (var item in value.ArrayProperties ?? new List<ArrayProperty>())
			{
				array.Core.Set(item.Index, FromWire(item.Value));
				array.Count = Math.Max(array.Count, item.Index + 1);
			}
			return new Array(array);
		}

		// A value a game gives for an index (LoadSingle, LoadRange, DeleteRange).
		internal static ValueObject IndexValue(object value)
		{
			if (value is string) return new String((string)value).ToWire();
			if (value is int) return new Int((int)value).ToWire();
			if (value is uint) return new UInt((uint)value).ToWire();
			if (value is long) return new Long((long)value).ToWire();
			if (value is bool) return new Bool((bool)value).ToWire();
			if (value is float) return new Float((float)value).ToWire();
			if (value is double) return new Double((double)value).ToWire();
			if (value is System.DateTime) return new DateTime((System.DateTime)value).ToWire();
			throw new PlayerIOError(ErrorCode.InvalidArgument, "Not an index value: " + value);
		}
	}
}
