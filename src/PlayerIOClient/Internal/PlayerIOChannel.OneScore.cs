/*
 * Encodes and decodes the protobuf request and response bodies for several remote calls made
 * through PlayerIOChannel, and wraps each call in a caller object. Each operation pairs an Args
 * message, an Output message and a Caller. The caller copies its public fields into a fresh Args,
 * passes it with a fixed number to Channel.Call, and gets the reply either returned directly
 * (Call) or through callbacks (CallAsync). Generic callers turn the decoded Output into T through
 * an abstract Convert. Every message keeps a per-instance size cache keyed by the sizeCacheId
 * object, which CalculateSize fills and Serialize forwards to nested messages. Deserialize reads
 * headers until the reader reports the end.
 */
using System;
using System.Collections.Generic;
using MicroProtobuf;

namespace PlayerIOClient
{
    namespace Internal
    {
        public abstract partial class PlayerIOChannel
        {
            public partial class PlayerInsightSessionKeepAliveCaller
            {
                /// <summary>
                /// Completes a keep-alive call: the decoded output is not read, and only the stored
                /// parameterless onSuccess callback is run, if one was given.
                /// </summary>
                private void success(PlayerInsightSessionKeepAliveOutput output)
                {
			        // The null check lets a caller start the call with no success callback at all.
			        if (onSuccess != null)
            		    onSuccess();
                }
            }
        
            /// <summary>
            /// Request body with no fields: it encodes to zero bytes, and decoding only consumes
            /// whatever the stream holds.
            /// </summary>
            public class PlayerInsightSessionStopArgs : IProtobufMessage
            {
                /// <summary>
                /// Key of the last CalculateSize call. Both operands of the comparison are typed
                /// object, so it is matched by reference. cachedSize holds the value computed for
                /// that key.
                /// </summary>
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Nothing is written, which agrees with CalculateSize always returning 0 for this
                /// type.
                /// </summary>
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                }
                
                public void Deserialize(ProtobufReader reader)
                {
                    int header;
                    WireType wt;
                    // ReadHeader yields the field number in header and its wire type, and returns
                    // false at the end of input, which ends the loop.
                    while(reader.ReadHeader(out header, out wt))
                    {
                        switch(header)
                        {
                            default:
                                // Unknown fields are consumed through Skip using their wire type,
                                // so the next ReadHeader starts at a real header and not inside
                                // the skipped field's payload.
                                reader.Skip(header, wt);
                                break;
                        }
                    }
                }
                
                /// <summary>
                /// Returns the encoded length, always 0 here, and records it under sizeCacheId so a
                /// repeated call with the same key object returns the stored value.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    // == on two object operands compares references, so only the very same key
                    // object hits the cache; an equal but distinct object causes a recomputation.
                    if(cachedSizeId == sizeCacheId)
                        return cachedSize;
                    
                    int result = 0;
                    
                    // The key is stored only after the result is known, so the cache never pairs a
                    // key with a half-built size.
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Response body with no fields, laid out like PlayerInsightSessionStopArgs; the
            /// caller's success handler receives an instance but reads nothing from it.
            /// </summary>
            public class PlayerInsightSessionStopOutput : IProtobufMessage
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
                    // Any fields the reply carries are skipped, so a non-empty reply still decodes
                    // to this empty object without an error.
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
            
            /// <summary>
            /// Issues the stop call; unlike the generic callers below it has no Convert step and
            /// gives nothing back to its user.
            /// </summary>
            public class PlayerInsightSessionStopCaller
            {
                /// <summary>
                /// Must be set before Call or CallAsync, since both dereference it.
                /// </summary>
                public PlayerIOChannel Channel;
                /// <summary>
                /// Set by CallAsync and not cleared anywhere in this class, so each instance
                /// accepts one asynchronous call; Call never reads it.
                /// </summary>
                private bool inUse = false;
                private Callback onSuccess;
                
                /// <summary>
                /// Synchronous form; the fieldless output returned by Channel.Call is discarded.
                /// </summary>
                public void Call()
                {
			        // A new empty Args object is built for every call, and 320 is the same number
			        // CallAsync passes.
			        Channel.Call<PlayerInsightSessionStopArgs, PlayerInsightSessionStopOutput, PlayerIOError>(320, new PlayerInsightSessionStopArgs());
                }
                
                public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
                {
			        // Reuse guard: a second CallAsync on the same instance throws here before
			        // anything reaches the channel, because inUse is still true.
			        if(inUse)
			        	throw new Exception("Caller already in use");
			        inUse = true;
			        // Stored before Channel.Call, so success finds it whenever the channel invokes
			        // it.
			        this.onSuccess = onSuccess;
			        // The private success method, not onSuccess itself, is handed to the channel,
			        // so the typed output can be dropped before the parameterless callback runs;
			        // onError is passed through unchanged.
			        Channel.Call<PlayerInsightSessionStopArgs, PlayerInsightSessionStopOutput, PlayerIOError>(320, new PlayerInsightSessionStopArgs(), success, onError);
                }
                
                private void success(PlayerInsightSessionStopOutput output)
                {
			        if (onSuccess != null)
            		    onSuccess();
                }
            }
            
            /// <summary>
            /// Request listing user ids, each written as a separate occurrence of field 1, that is,
            /// a repeated string.
            /// </summary>
            public class OneScoreLoadArgs : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Null and empty lists both encode to zero bytes, and decoding such a message
                /// leaves the property null rather than an empty list.
                /// </summary>
                public List<string> UserIds { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    // Elements are written in list order, one tag and one length-delimited string
                    // per element.
                    if(UserIds != null && UserIds.Count > 0)
                    {
                        string __UserIds;
                        int __UserIds_Length = UserIds.Count;
                        for(int __UserIds_Idx = 0; __UserIds_Idx < __UserIds_Length; __UserIds_Idx++)
                        {
                            __UserIds = UserIds[__UserIds_Idx];
                            // Null elements are skipped, so ["a", null, "b"] goes out as two
                            // fields and decodes back as ["a", "b"]. CalculateSize skips the same
                            // entries, so its count agrees with the bytes written here.
                            if(__UserIds != null)
                            {
                                writer.WriteTag(1, WireType.LengthDelimited);
                                writer.WriteString(__UserIds);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Each field-1 occurrence appends one string, in stream order; other field numbers
                /// are skipped.
                /// </summary>
                public void Deserialize(ProtobufReader reader)
                {
                    int header;
                    WireType wt;
                    while(reader.ReadHeader(out header, out wt))
                    {
                        switch(header)
                        {
                            case 1:
                                // A field 1 that is not length-delimited is rejected with
                                // InvalidProtobufStream naming field 1 and UserIds, rather than
                                // being skipped.
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(1, "UserIds");
                                // The list is created on the first entry. If the property already
                                // held a list, the decoded ids are appended after its existing
                                // entries.
                                if(UserIds == null)
                                    UserIds = new List<string>();
                                UserIds.Add(reader.ReadString());
                                break;
                            default:
                                reader.Skip(header, wt);
                                break;
                        }
                    }
                }
                
                /// <summary>
                /// Sums tag and string sizes for exactly the non-null elements Serialize writes.
                /// Both methods must test the same conditions, or this size will disagree with the
                /// bytes produced.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if(cachedSizeId == sizeCacheId)
                        return cachedSize;
                    
                    int result = 0;
                    
                    if(UserIds != null && UserIds.Count > 0)
                    {
                        string __UserIds;
                        int __UserIds_Length = UserIds.Count;
                        for(int __UserIds_Idx = 0; __UserIds_Idx < __UserIds_Length; __UserIds_Idx++)
                        {
                            __UserIds = UserIds[__UserIds_Idx];
                            if(__UserIds != null)
                            {
                                // Worked case: for UserIds ["abc"], the protobuf wire format needs
                                // one tag byte for field 1, one length byte and three UTF-8 bytes,
                                // five bytes in all.
                                result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(__UserIds);
                            }
                        }
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Response holding one nested OneScoreValue per occurrence of field 1.
            /// </summary>
            public class OneScoreLoadOutput : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Null after decoding a reply that contains no entries; callers of Convert need to
                /// allow for that.
                /// </summary>
                public List<OneScoreValue> OneScores { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    if(OneScores != null && OneScores.Count > 0)
                    {
                        OneScoreValue __OneScores;
                        int __OneScores_Length = OneScores.Count;
                        for(int __OneScores_Idx = 0; __OneScores_Idx < __OneScores_Length; __OneScores_Idx++)
                        {
                            __OneScores = OneScores[__OneScores_Idx];
                            // Null entries are left out of the output, and also out of the size
                            // sum in CalculateSize.
                            if(__OneScores != null)
                            {
                                writer.WriteTag(1, WireType.LengthDelimited);
                                // The same sizeCacheId is forwarded to the nested message, so it
                                // is handled under the same cache key that CalculateSize used.
                                writer.WriteMessage(__OneScores, sizeCacheId);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "OneScores");
                                // Created on the first entry; an instance reused for decoding
                                // appends to whatever list it already holds.
                                if(OneScores == null)
                                    OneScores = new List<OneScoreValue>();
                                // Each occurrence decodes into a new OneScoreValue, so list
                                // entries never share an instance.
                                OneScores.Add(reader.ReadMessage(new OneScoreValue()));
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
                    
                    if(OneScores != null && OneScores.Count > 0)
                    {
                        OneScoreValue __OneScores;
                        int __OneScores_Length = OneScores.Count;
                        for(int __OneScores_Idx = 0; __OneScores_Idx < __OneScores_Length; __OneScores_Idx++)
                        {
                            __OneScores = OneScores[__OneScores_Idx];
                            if(__OneScores != null)
                            {
                                // Each non-null entry adds its field-1 tag plus GetMessageSize
                                // under the same key that Serialize later forwards to
                                // WriteMessage.
                                result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(__OneScores, sizeCacheId);
                            }
                        }
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// One user's score record, with UserId, Score, Percentile and TopRank as fields 1 to
            /// 4, each written only when it differs from its default.
            /// </summary>
            public class OneScoreValue : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                public string UserId { get; set; }
                /// <summary>
                /// Score and TopRank are int32 varints; in protobuf's int32 encoding a negative
                /// value takes ten bytes, while small positive ones take one or two.
                /// </summary>
                public int Score { get; set; }
                /// <summary>
                /// Sent as a 4-byte little-endian float under the Fixed32 wire type.
                /// </summary>
                public float Percentile { get; set; }
                public int TopRank { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    // Only non-default fields are written, so a decoded record shows null or 0 for
                    // anything omitted, the same as if it had been sent as zero.
                    if(UserId != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteString(UserId);
                    }
                    if(Score != 0)
                    {
                        writer.WriteTag(2, WireType.Varint);
                        // Worked case: Score 300 is tag byte 0x10 (field 2, varint) followed by
                        // 0xAC 0x02, three bytes.
                        writer.WriteInt32(Score);
                    }
                    // != 0f is false for both 0f and -0f, so negative zero is dropped and decodes
                    // as 0; NaN compares unequal to zero and is written.
                    if(Percentile != 0f)
                    {
                        writer.WriteTag(3, WireType.Fixed32);
                        writer.WriteFloat(Percentile);
                    }
                    if(TopRank != 0)
                    {
                        writer.WriteTag(4, WireType.Varint);
                        writer.WriteInt32(TopRank);
                    }
                }
                
                /// <summary>
                /// Fields may arrive in any order; a repeated occurrence of a scalar field
                /// overwrites the earlier value, so the last one wins.
                /// </summary>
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "UserId");
                                UserId = reader.ReadString();
                                break;
                            case 2:
                                // Score and TopRank must arrive as Varint and Percentile as
                                // Fixed32; any other wire type for a known field throws instead of
                                // being skipped.
                                if(wt != WireType.Varint)
                                    throw new ProtobufException.InvalidProtobufStream(2, "Score");
                                Score = reader.ReadInt32();
                                break;
                            case 3:
                                if(wt != WireType.Fixed32)
                                    throw new ProtobufException.InvalidProtobufStream(3, "Percentile");
                                Percentile = reader.ReadFloat();
                                break;
                            case 4:
                                if(wt != WireType.Varint)
                                    throw new ProtobufException.InvalidProtobufStream(4, "TopRank");
                                TopRank = reader.ReadInt32();
                                break;
                            default:
                                reader.Skip(header, wt);
                                break;
                        }
                    }
                }
                
                /// <summary>
                /// Adds one term per field under the same non-default tests Serialize uses, then
                /// caches the total under sizeCacheId.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if(cachedSizeId == sizeCacheId)
                        return cachedSize;
                    
                    int result = 0;
                    
                    if(UserId != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(UserId);
                    }
                    if(Score != 0)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetInt32Size(Score);
                    }
                    // A non-zero Percentile always costs five bytes: one tag byte for field 3 and
                    // four bytes of float.
                    if(Percentile != 0f)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetFloatSize(Percentile);
                    }
                    if(TopRank != 0)
                    {
                        // Worked total for UserId "u1", Score 300, Percentile 0.5 and TopRank 1: 4
                        // + 3 + 5 + 2 = 14 bytes under the wire format.
                        result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetInt32Size(TopRank);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Generic caller for the score load. It builds OneScoreLoadArgs from UserIds and
            /// leaves turning the reply into T to a subclass through Convert.
            /// </summary>
            public abstract class OneScoreLoadCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse = false;
                private Callback<T> onSuccess;
                /// <summary>
                /// The list reference is assigned to the Args object as is, not copied, so the
                /// caller and the Args share one list.
                /// </summary>
                public List<string> UserIds;
                
                /// <summary>
                /// Receives the decoded output; the synchronous return and the asynchronous success
                /// path both go through it.
                /// </summary>
                public abstract T Convert(OneScoreLoadOutput output);
                
                public T Call()
                {
			        // Returns Convert of whatever Channel.Call returns. It neither checks nor sets
			        // inUse, so it can be called repeatedly on one instance.
			        return Convert(Channel.Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(351, new OneScoreLoadArgs(){UserIds = UserIds}));
                }
                
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
			        // Throws on a second asynchronous use of this instance, before any request is
			        // built.
			        if(inUse)
			        	throw new Exception("Caller already in use");
			        inUse = true;
			        this.onSuccess = onSuccess;
			        // Same number 351 and the same kind of Args as Call; only the way the result
			        // comes back differs.
			        Channel.Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(351, new OneScoreLoadArgs(){UserIds = UserIds}, success, onError);
                }
                
                private void success(OneScoreLoadOutput output)
                {
			        // Convert runs even when onSuccess is null, so the subclass's conversion
			        // happens whether or not anyone listens.
			        T result = Convert(output);
			        if(onSuccess != null)
			            onSuccess(result);
                }
            }
            
            /// <summary>
            /// Request carrying one int32 score as field 1.
            /// </summary>
            public class OneScoreSetArgs : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                public int Score { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    // With Score 0 the body is empty, and decoding it leaves Score at 0, so zero
                    // and absent cannot be told apart on the wire.
                    if(Score != 0)
                    {
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(Score);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "Score");
                                // If field 1 repeats, the later value replaces the earlier one.
                                Score = reader.ReadInt32();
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
                    
                    if(Score != 0)
                    {
                        // Worked case: Score 5 costs one tag byte plus one varint byte, 2 bytes;
                        // Score -1 costs 1 + 10 = 11 under protobuf's int32 encoding.
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size(Score);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Response wrapping one OneScoreValue in field 1.
            /// </summary>
            public class OneScoreSetOutput : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Stays null when the reply has no field 1.
                /// </summary>
                public OneScoreValue OneScore { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    if(this.OneScore != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(this.OneScore, sizeCacheId);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "OneScore");
                                // If field 1 appears twice, the second record replaces the first
                                // rather than merging into it, since each read starts from a new
                                // OneScoreValue.
                                this.OneScore = reader.ReadMessage(new OneScoreValue());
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
                    
                    if(this.OneScore != null)
                    {
                        // Contributes nothing when OneScore is null, which matches Serialize
                        // writing no bytes in that case.
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(this.OneScore, sizeCacheId);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Generic caller that sends Score in OneScoreSetArgs under number 354 and converts the
            /// OneScoreSetOutput reply into T.
            /// </summary>
            public abstract class OneScoreSetCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse = false;
                private Callback<T> onSuccess;
                /// <summary>
                /// Copied by value into a new Args at each call, so changing it afterwards does not
                /// alter a request already built.
                /// </summary>
                public int Score;
                
                public abstract T Convert(OneScoreSetOutput output);
                
                public T Call()
                {
			        // Synchronous path: unguarded by inUse, and returns the converted reply
			        // directly.
			        return Convert(Channel.Call<OneScoreSetArgs, OneScoreSetOutput, PlayerIOError>(354, new OneScoreSetArgs(){Score = Score}));
                }
                
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
			        if(inUse)
			        	throw new Exception("Caller already in use");
			        inUse = true;
			        this.onSuccess = onSuccess;
			        // Uses the same number, 354, as Call, so both paths reach the same remote
			        // method.
			        Channel.Call<OneScoreSetArgs, OneScoreSetOutput, PlayerIOError>(354, new OneScoreSetArgs(){Score = Score}, success, onError);
                }
                
                private void success(OneScoreSetOutput output)
                {
			        // Convert sees the whole output; OneScore inside it may be null if the reply
			        // lacked field 1.
			        T result = Convert(output);
			        if(onSuccess != null)
			            onSuccess(result);
                }
            }
            
            /// <summary>
            /// Same layout as OneScoreSetArgs, a single int32 in field 1; only the caller and its
            /// number differ.
            /// </summary>
            public class OneScoreAddArgs : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                public int Score { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    // A zero Score is left out, so adding 0 sends an empty body.
                    if(Score != 0)
                    {
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(Score);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "Score");
                                // Wire type Varint is required for field 1; a length-delimited
                                // field 1 throws instead of being skipped.
                                Score = reader.ReadInt32();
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
                    
                    if(Score != 0)
                    {
                        // Adds nothing for Score 0, in step with Serialize writing nothing for it.
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size(Score);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Response wrapping the single OneScoreValue for the add call in field 1.
            /// </summary>
            public class OneScoreAddOutput : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Null when the reply carries no field 1.
                /// </summary>
                public OneScoreValue OneScore { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    if(this.OneScore != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(this.OneScore, sizeCacheId);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "OneScore");
                                // A fresh OneScoreValue is decoded each time, so a repeated field
                                // 1 leaves only the last record.
                                this.OneScore = reader.ReadMessage(new OneScoreValue());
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
                    
                    if(this.OneScore != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(this.OneScore, sizeCacheId);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Generic caller that sends Score in OneScoreAddArgs under number 357 and converts the
            /// reply into T.
            /// </summary>
            public abstract class OneScoreAddCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse = false;
                private Callback<T> onSuccess;
                /// <summary>
                /// Read when Call or CallAsync builds its Args, not when the instance is created.
                /// </summary>
                public int Score;
                
                public abstract T Convert(OneScoreAddOutput output);
                
                public T Call()
                {
			        // Returns Convert of the synchronous reply; repeated synchronous use is
			        // allowed because inUse is not involved.
			        return Convert(Channel.Call<OneScoreAddArgs, OneScoreAddOutput, PlayerIOError>(357, new OneScoreAddArgs(){Score = Score}));
                }
                
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
			        if(inUse)
			        	throw new Exception("Caller already in use");
			        inUse = true;
			        this.onSuccess = onSuccess;
			        // The stored onSuccess is reached only through success, after Convert has
			        // produced T.
			        Channel.Call<OneScoreAddArgs, OneScoreAddOutput, PlayerIOError>(357, new OneScoreAddArgs(){Score = Score}, success, onError);
                }
                
                private void success(OneScoreAddOutput output)
                {
			        // Any exception from Convert is raised here, before onSuccess would run.
			        T result = Convert(output);
			        if(onSuccess != null)
			            onSuccess(result);
                }
            }
            
            /// <summary>
            /// Empty request for the refresh call; its size is always 0 and it writes no bytes.
            /// </summary>
            public class OneScoreRefreshArgs : IProtobufMessage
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
                                // Every incoming field is skipped, since this message defines
                                // none.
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
            
            /// <summary>
            /// Response wrapping the refreshed OneScoreValue in field 1.
            /// </summary>
            public class OneScoreRefreshOutput : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Null when the reply lacks field 1; Convert has to allow for that.
                /// </summary>
                public OneScoreValue OneScore { get; set; }
                
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    if(this.OneScore != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(this.OneScore, sizeCacheId);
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "OneScore");
                                // Decodes into a new OneScoreValue, replacing any earlier value.
                                this.OneScore = reader.ReadMessage(new OneScoreValue());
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
                    
                    if(this.OneScore != null)
                    {
                        // Nested record size under the shared key; zero when OneScore is null.
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetMessageSize(this.OneScore, sizeCacheId);
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            /// <summary>
            /// Generic caller for the refresh: it sends an empty Args under number 360 and converts
            /// the reply into T.
            /// </summary>
            public abstract class OneScoreRefreshCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse = false;
                private Callback<T> onSuccess;
                
                public abstract T Convert(OneScoreRefreshOutput output);
                
                public T Call()
                {
			        // The request has no fields, so the instance needs only Channel set before
			        // calling.
			        return Convert(Channel.Call<OneScoreRefreshArgs, OneScoreRefreshOutput, PlayerIOError>(360, new OneScoreRefreshArgs()));
                }
                
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
			        if(inUse)
			        	throw new Exception("Caller already in use");
			        inUse = true;
			        this.onSuccess = onSuccess;
			        // The same number 360 and an empty Args, as in Call.
			        Channel.Call<OneScoreRefreshArgs, OneScoreRefreshOutput, PlayerIOError>(360, new OneScoreRefreshArgs(), success, onError);
                }
                
                private void success(OneScoreRefreshOutput output)
                {
			        // Convert runs before the null check, so a missing callback does not skip
			        // conversion.
			        T result = Convert(output);
			        if(onSuccess != null)
			            onSuccess(result);
                }
            }
            
            /// <summary>
            /// Connection request with six fields numbered 1 to 6, three of them plain strings, one
            /// a repeated string and one a repeated nested message.
            /// </summary>
            public class SimpleConnectArgs : IProtobufMessage
            {
                private object cachedSizeId;
                private int cachedSize;
                
                public string GameId { get; set; }
                public string UsernameOrEmail { get; set; }
                public string Password { get; set; }
                /// <summary>
                /// Repeated string in field 4; null entries are dropped on write, and decoding
                /// leaves it null when no entries arrive.
                /// </summary>
                public List<string> PlayerInsightSegments { get; set; }
                public string ClientAPI { get; set; }
                /// <summary>
                /// Repeated nested KeyValuePair messages in field 6, each written with its own
                /// length prefix.
                /// </summary>
                public List<KeyValuePair> ClientInfo { get; set; }
                
                /// <summary>
                /// Fields are written in ascending field number; any field that is null, and any
                /// list that is null or empty, is left out.
                /// </summary>
                public void Serialize(ProtobufWriter writer, object sizeCacheId)
                {
                    if(GameId != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteString(GameId);
                    }
                    if(UsernameOrEmail != null)
                    {
                        writer.WriteTag(2, WireType.LengthDelimited);
                        writer.WriteString(UsernameOrEmail);
                    }
                    if(Password != null)
                    {
                        writer.WriteTag(3, WireType.LengthDelimited);
                        writer.WriteString(Password);
                    }
                    if(PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
                    {
                        string __PlayerInsightSegments;
                        int __PlayerInsightSegments_Length = PlayerInsightSegments.Count;
                        for(int __PlayerInsightSegments_Idx = 0; __PlayerInsightSegments_Idx < __PlayerInsightSegments_Length; __PlayerInsightSegments_Idx++)
                        {
                            __PlayerInsightSegments = PlayerInsightSegments[__PlayerInsightSegments_Idx];
                            // Null segments are skipped, so the decoded list can be shorter than
                            // the one sent.
                            if(__PlayerInsightSegments != null)
                            {
                                writer.WriteTag(4, WireType.LengthDelimited);
                                writer.WriteString(__PlayerInsightSegments);
                            }
                        }
                    }
                    if(ClientAPI != null)
                    {
                        writer.WriteTag(5, WireType.LengthDelimited);
                        writer.WriteString(ClientAPI);
                    }
                    if(ClientInfo != null && ClientInfo.Count > 0)
                    {
                        KeyValuePair __ClientInfo;
                        int __ClientInfo_Length = ClientInfo.Count;
                        for(int __ClientInfo_Idx = 0; __ClientInfo_Idx < __ClientInfo_Length; __ClientInfo_Idx++)
                        {
                            __ClientInfo = ClientInfo[__ClientInfo_Idx];
                            // Null ClientInfo entries are skipped, and the same entries are
                            // skipped in CalculateSize.
                            if(__ClientInfo != null)
                            {
                                writer.WriteTag(6, WireType.LengthDelimited);
                                writer.WriteMessage(__ClientInfo, sizeCacheId);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Accepts the fields in any order; strings overwrite on repeat, while the two
                /// lists append.
                /// </summary>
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
                                    throw new ProtobufException.InvalidProtobufStream(1, "GameId");
                                GameId = reader.ReadString();
                                break;
                            case 2:
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(2, "UsernameOrEmail");
                                UsernameOrEmail = reader.ReadString();
                                break;
                            case 3:
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(3, "Password");
                                Password = reader.ReadString();
                                break;
                            case 4:
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(4, "PlayerInsightSegments");
                                // Created on the first segment, so a message with no field 4
                                // leaves it null.
                                if(PlayerInsightSegments == null)
                                    PlayerInsightSegments = new List<string>();
                                PlayerInsightSegments.Add(reader.ReadString());
                                break;
                            case 5:
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(5, "ClientAPI");
                                ClientAPI = reader.ReadString();
                                break;
                            case 6:
                                if(wt != WireType.LengthDelimited)
                                    throw new ProtobufException.InvalidProtobufStream(6, "ClientInfo");
                                if(ClientInfo == null)
                                    ClientInfo = new List<KeyValuePair>();
                                // Each entry is decoded into a new KeyValuePair, so list entries
                                // never share an instance.
                                ClientInfo.Add(reader.ReadMessage(new KeyValuePair()));
                                break;
                            default:
                                reader.Skip(header, wt);
                                break;
                        }
                    }
                }
                
                /// <summary>
                /// Must add exactly the terms that Serialize writes, under the same null and count
                /// tests, field by field, so the size agrees with the encoded bytes.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if(cachedSizeId == sizeCacheId)
                        return cachedSize;
                    
                    int result = 0;
                    
                    if(GameId != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(GameId);
                    }
                    if(UsernameOrEmail != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(UsernameOrEmail);
                    }
                    if(Password != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetStringSize(Password);
                    }
                    if(PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
                    {
                        string __PlayerInsightSegments;
                        int __PlayerInsightSegments_Length = PlayerInsightSegments.Count;
                        for(int __PlayerInsightSegments_Idx = 0; __PlayerInsightSegments_Idx < __PlayerInsightSegments_Length; __PlayerInsightSegments_Idx++)
                        {
                            __PlayerInsightSegments = PlayerInsightSegments[__PlayerInsightSegments_Idx];
                            if(__PlayerInsightSegments != null)
                            {
                                // Worked case: segments ["x", "yz"] add (1+1+1) + (1+1+2) = 7
                                // bytes under the wire format.
                                result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(__PlayerInsightSegments);
                            }
                        }
                    }
                    if(ClientAPI != null)
                    {
                        result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetStringSize(ClientAPI);
                    }
                    if(ClientInfo != null && ClientInfo.Count > 0)
                    {
                        KeyValuePair __ClientInfo;
                        int __ClientInfo_Length = ClientInfo.Count;
                        for(int __ClientInfo_Idx = 0; __ClientInfo_Idx < __ClientInfo_Length; __ClientInfo_Idx++)
                        {
                            __ClientInfo = ClientInfo[__ClientInfo_Idx];
                            if(__ClientInfo != null)
                            {
                                // Nested entries are sized under the same sizeCacheId that
                                // Serialize later forwards to WriteMessage.
                                result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetMessageSize(__ClientInfo, sizeCacheId);
                            }
                        }
                    }
                    
                    cachedSizeId = sizeCacheId;
                    cachedSize = result;
                    return result;
                }
            }
            
            public partial class SimpleConnectOutput : IProtobufMessage
            {
                /// <summary>
                /// Same per-instance size cache as the other messages, keyed by reference on
                /// sizeCacheId.
                /// </summary>
                private object cachedSizeId;
                private int cachedSize;
                
                /// <summary>
                /// Token and UserId are plain string properties with no default other than null.
                /// </summary>
                public string Token { get; set; }
                public string UserId { get; set; }
                /// <summary>
                /// A bool property; its default is false.
                /// </summary>
                public bool ShowBranding { get; set; }
                public string GameFSRedirectMap { get; set; }
                public string PartnerId { get; set; }
                /// <summary>
                /// The property has the same name as its type, which C# allows; member lookup on it
                /// goes through the instance.
                /// </summary>
                public PlayerInsightState PlayerInsightState { get; set; }
            }
        }
    }
}
