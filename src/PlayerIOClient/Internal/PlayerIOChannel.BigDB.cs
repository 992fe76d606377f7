using System.Collections.Generic;
using MicroProtobuf;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        // BigDB: CreateObjects 80, LoadObjects 81, LoadMyPlayerObject 82, SaveObjectChanges 83,
        // DeleteObjects 84, LoadIndexRange 85, DeleteIndexRange 86.
        public enum BigDBValueType
        {
            String = 0,
            Int = 1,
            UInt = 2,
            Long = 3,
            Bool = 4,
            Float = 5,
            Double = 6,
            ByteArray = 7,
            DateTime = 8,
            Array = 9,
            Object = 10,
        }

        public class ValueObject : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public BigDBValueType ValueType { get; set; }
            public string String { get; set; }
            public int Int32 { get; set; }
            public uint UInt32 { get; set; }
            public long Long { get; set; }
            public bool Bool { get; set; }
            public float Float { get; set; }
            public double Double { get; set; }
            public byte[] ByteArray { get; set; }
            public long DateTime { get; set; }
            public List<ObjectProperty> ObjectProperties { get; set; }
            public List<ArrayProperty> ArrayProperties { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(ValueType != (BigDBValueType)0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32((int)ValueType);
                }
                if(String != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(String);
                }
                if(Int32 != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteInt32(Int32);
                }
                if(UInt32 != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(UInt32);
                }
                if(Long != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt64(Long);
                }
                if(Bool != false)
                {
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteBool(Bool);
                }
                if(Float != 0f)
                {
                    writer.WriteTag(7, WireType.Fixed32);
                    writer.WriteFloat(Float);
                }
                if(Double != 0d)
                {
                    writer.WriteTag(8, WireType.Fixed64);
                    writer.WriteDouble(Double);
                }
                if(ByteArray != null)
                {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteBytes(ByteArray);
                }
                if(DateTime != 0)
                {
                    writer.WriteTag(10, WireType.Varint);
                    writer.WriteInt64(DateTime);
                }
                if(ObjectProperties != null)
                {
                    foreach(ObjectProperty item in ObjectProperties)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(11, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(ArrayProperties != null)
                {
                    foreach(ArrayProperty item in ArrayProperties)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(12, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(1, "ValueType");
                            ValueType = (BigDBValueType)reader.ReadInt32();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "String");
                            String = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "Int32");
                            Int32 = reader.ReadInt32();
                            break;
                        case 4:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(4, "UInt32");
                            UInt32 = reader.ReadUInt32();
                            break;
                        case 5:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(5, "Long");
                            Long = reader.ReadInt64();
                            break;
                        case 6:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(6, "Bool");
                            Bool = reader.ReadBool();
                            break;
                        case 7:
                            if(wt != WireType.Fixed32)
                                throw new ProtobufException.InvalidProtobufStream(7, "Float");
                            Float = reader.ReadFloat();
                            break;
                        case 8:
                            if(wt != WireType.Fixed64)
                                throw new ProtobufException.InvalidProtobufStream(8, "Double");
                            Double = reader.ReadDouble();
                            break;
                        case 9:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(9, "ByteArray");
                            ByteArray = reader.ReadBytes();
                            break;
                        case 10:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(10, "DateTime");
                            DateTime = reader.ReadInt64();
                            break;
                        case 11:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(11, "ObjectProperties");
                            if(ObjectProperties == null)
                                ObjectProperties = new List<ObjectProperty>();
                            ObjectProperties.Add(reader.ReadMessage(new ObjectProperty()));
                            break;
                        case 12:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(12, "ArrayProperties");
                            if(ArrayProperties == null)
                                ArrayProperties = new List<ArrayProperty>();
                            ArrayProperties.Add(reader.ReadMessage(new ArrayProperty()));
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(ValueType != (BigDBValueType)0)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size((int)ValueType);
                if(String != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(String);
                if(Int32 != 0)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetInt32Size(Int32);
                if(UInt32 != 0)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetUInt32Size(UInt32);
                if(Long != 0)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetInt64Size(Long);
                if(Bool != false)
                    result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetBoolSize(Bool);
                if(Float != 0f)
                    result += ProtobufSizeCalculator.GetTagSize(7) + ProtobufSizeCalculator.GetFloatSize(Float);
                if(Double != 0d)
                    result += ProtobufSizeCalculator.GetTagSize(8) + ProtobufSizeCalculator.GetDoubleSize(Double);
                if(ByteArray != null)
                    result += ProtobufSizeCalculator.GetTagSize(9) + ProtobufSizeCalculator.GetBytesSize(ByteArray);
                if(DateTime != 0)
                    result += ProtobufSizeCalculator.GetTagSize(10) + ProtobufSizeCalculator.GetInt64Size(DateTime);
                if(ObjectProperties != null)
                {
                    foreach(ObjectProperty item in ObjectProperties)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(11) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(ArrayProperties != null)
                {
                    foreach(ArrayProperty item in ArrayProperties)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(12) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class ObjectProperty : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Name { get; set; }
            public ValueObject Value { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Name != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Name);
                }
                if(Value != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteMessage(Value, sizeCacheId);
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Name");
                            Name = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Value");
                            Value = reader.ReadMessage(new ValueObject());
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Name != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Name);
                if(Value != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetMessageSize(Value, sizeCacheId);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class ArrayProperty : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public int Index { get; set; }
            public ValueObject Value { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Index != 0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(Index);
                }
                if(Value != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteMessage(Value, sizeCacheId);
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(1, "Index");
                            Index = reader.ReadInt32();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Value");
                            Value = reader.ReadMessage(new ValueObject());
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Index != 0)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size(Index);
                if(Value != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetMessageSize(Value, sizeCacheId);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class BigDBObject : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Key { get; set; }
            public string Version { get; set; }
            public List<ObjectProperty> Properties { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Key != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                if(Version != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if(Properties != null)
                {
                    foreach(ObjectProperty item in Properties)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Key");
                            Key = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Version");
                            Version = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "Properties");
                            if(Properties == null)
                                Properties = new List<ObjectProperty>();
                            Properties.Add(reader.ReadMessage(new ObjectProperty()));
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Key != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Key);
                if(Version != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Version);
                if(Properties != null)
                {
                    foreach(ObjectProperty item in Properties)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class BigDBChangeset : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Table { get; set; }
            public string Key { get; set; }
            public string Version { get; set; }
            public List<ObjectProperty> Properties { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if(Key != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                if(Version != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if(Properties != null)
                {
                    foreach(ObjectProperty item in Properties)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Table");
                            Table = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Key");
                            Key = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "Version");
                            Version = reader.ReadString();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "Properties");
                            if(Properties == null)
                                Properties = new List<ObjectProperty>();
                            Properties.Add(reader.ReadMessage(new ObjectProperty()));
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Table != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Table);
                if(Key != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Key);
                if(Version != null)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetStringSize(Version);
                if(Properties != null)
                {
                    foreach(ObjectProperty item in Properties)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class CreateObjectsArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public List<BigDBChangeset> Objects { get; set; }
            public bool LoadExisting { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Objects != null)
                {
                    foreach(BigDBChangeset item in Objects)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(LoadExisting != false)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(LoadExisting);
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Objects");
                            if(Objects == null)
                                Objects = new List<BigDBChangeset>();
                            Objects.Add(reader.ReadMessage(new BigDBChangeset()));
                            break;
                        case 2:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(2, "LoadExisting");
                            LoadExisting = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Objects != null)
                {
                    foreach(BigDBChangeset item in Objects)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(LoadExisting != false)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetBoolSize(LoadExisting);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class BigDBKeysArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Table { get; set; }
            public List<string> Keys { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if(Keys != null)
                {
                    foreach(string item in Keys)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Table");
                            Table = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Keys");
                            if(Keys == null)
                                Keys = new List<string>();
                            Keys.Add(reader.ReadString());
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Table != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Table);
                if(Keys != null)
                {
                    foreach(string item in Keys)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class LoadMyPlayerObjectArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;


            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;


                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class SaveObjectChangesArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public bool UseOptimisticLocks { get; set; }
            public bool FullOverwrite { get; set; }
            public bool CreateIfMissing { get; set; }
            public List<BigDBChangeset> Changesets { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(UseOptimisticLocks != false)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteBool(UseOptimisticLocks);
                }
                if(FullOverwrite != false)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(FullOverwrite);
                }
                if(CreateIfMissing != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(CreateIfMissing);
                }
                if(Changesets != null)
                {
                    foreach(BigDBChangeset item in Changesets)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(1, "UseOptimisticLocks");
                            UseOptimisticLocks = reader.ReadBool();
                            break;
                        case 2:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(2, "FullOverwrite");
                            FullOverwrite = reader.ReadBool();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "CreateIfMissing");
                            CreateIfMissing = reader.ReadBool();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "Changesets");
                            if(Changesets == null)
                                Changesets = new List<BigDBChangeset>();
                            Changesets.Add(reader.ReadMessage(new BigDBChangeset()));
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(UseOptimisticLocks != false)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetBoolSize(UseOptimisticLocks);
                if(FullOverwrite != false)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetBoolSize(FullOverwrite);
                if(CreateIfMissing != false)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetBoolSize(CreateIfMissing);
                if(Changesets != null)
                {
                    foreach(BigDBChangeset item in Changesets)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class BigDBIndexRangeArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Table { get; set; }
            public string Index { get; set; }
            public List<ValueObject> StartIndexValue { get; set; }
            public List<ValueObject> StopIndexValue { get; set; }
            public int Limit { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if(Index != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                if(StartIndexValue != null)
                {
                    foreach(ValueObject item in StartIndexValue)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(StopIndexValue != null)
                {
                    foreach(ValueObject item in StopIndexValue)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(Limit != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Table");
                            Table = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Index");
                            Index = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "StartIndexValue");
                            if(StartIndexValue == null)
                                StartIndexValue = new List<ValueObject>();
                            StartIndexValue.Add(reader.ReadMessage(new ValueObject()));
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "StopIndexValue");
                            if(StopIndexValue == null)
                                StopIndexValue = new List<ValueObject>();
                            StopIndexValue.Add(reader.ReadMessage(new ValueObject()));
                            break;
                        case 5:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(5, "Limit");
                            Limit = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Table != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Table);
                if(Index != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Index);
                if(StartIndexValue != null)
                {
                    foreach(ValueObject item in StartIndexValue)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(StopIndexValue != null)
                {
                    foreach(ValueObject item in StopIndexValue)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(Limit != 0)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetInt32Size(Limit);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class BigDBObjectsOutput : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public List<BigDBObject> Objects { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Objects != null)
                {
                    foreach(BigDBObject item in Objects)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtobufReader reader)
            {
                int header;
                WireType wt;
                while(reader.ReadHeader(out header, out wt))
                {
                    switch(header)
                    {
                        case 1:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(1, "Objects");
                            if(Objects == null)
                                Objects = new List<BigDBObject>();
                            Objects.Add(reader.ReadMessage(new BigDBObject()));
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId)
                    return cachedSize;

                int result = 0;

                if(Objects != null)
                {
                    foreach(BigDBObject item in Objects)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }
    }
}
