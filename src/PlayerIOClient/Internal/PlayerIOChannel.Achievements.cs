/*
 * Defines the achievement request and response messages, and generic callers that send them over a
 * PlayerIOChannel. The message types read themselves field by field from a MicroProtobuf reader,
 * and report their encoded size; most also write themselves to a writer. Null, zero and false
 * values are left out of both writing and sizing, so the two always agree. Sizes are cached on
 * each message against a token object, and nested messages get the same token, so one sizing pass
 * can be reused while writing. Each caller copies its public fields into a new args message,
 * passes it to Channel.Call with a fixed number, and turns the decoded output into T through the
 * subclass's Convert, either at once or through a success callback.
 */
namespace PlayerIOClient
{
    using System;
    using System.Collections.Generic;

    namespace Internal
    {
        public abstract partial class PlayerIOChannel
        {
            public partial class Achievement : MicroProtobuf.IProtobufMessage
            {
                /// <summary>
                /// Fills this Achievement from the reader by dispatching on each field number.
                /// Fields that are absent from the input are not reset, so reading into an instance
                /// that was already used keeps its old values for those fields. A field that
                /// appears twice takes the last value read.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    // Reads one field header per pass and runs until ReadHeader returns false. The
                    // tag gives the field number and the wire type says how the value is laid out.
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                // Fields 1 to 4 are strings, so only the length-delimited wire
                                // type is accepted. Any other wire type means the stream does not
                                // match this message's layout.
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    // Overwrites any earlier Identifier, so for a stream that
                                    // carries field 1 twice, the second string wins.
                                    Identifier = reader.ReadString();
                                }
                                else
                                {
                                    // Stops the whole parse with the field number and name,
                                    // instead of guessing how many bytes to consume for a value of
                                    // the wrong type.
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Identifier");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    Title = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Title");
                                }
                                break;
                            case 3:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    Description = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(3, "Description");
                                }
                                break;
                            case 4:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    ImageUrl = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(4, "ImageUrl");
                                }
                                break;
                            case 5:
                                // Fields 5 to 7 are numeric and must arrive as varints; a
                                // length-delimited or fixed-width encoding of them is rejected.
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    // ProgressGoal is read as unsigned 32-bit, while the progress
                                    // values sent in the args messages below are signed int. The
                                    // read method must match the declared type so that large
                                    // values decode the same way they were encoded.
                                    ProgressGoal = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(5, "ProgressGoal");
                                }
                                break;
                            case 6:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    Progress = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(6, "Progress");
                                }
                                break;
                            case 7:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    // LastUpdated is read as a signed 64-bit varint; the code puts
                                    // no range check on the value.
                                    LastUpdated = reader.ReadInt64();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(7, "LastUpdated");
                                }
                                break;
                            default:
                                // Field numbers this code does not know are passed to reader.Skip
                                // so the loop can move on to later fields. A stream with extra
                                // fields therefore still parses, and the extra data is dropped.
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                /// <summary>
                /// Returns the encoded byte count of this message as the sum of key size plus value
                /// size for each field that would be written. The result is stored with sizeCacheId
                /// so that a later call with the same token returns at once.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    // This is a reference comparison between two objects, so only the very same
                    // token object counts as a hit. Any change made to the fields between two
                    // calls with the same token is not seen; the cached number comes back
                    // unchanged.
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    // Null strings add nothing here, which matches a writer that leaves null
                    // fields out. Example: with only Identifier and Title set, just fields 1 and 2
                    // contribute to the total.
                    if (Identifier != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(Identifier);
                    }
                    if (Title != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(Title);
                    }
                    if (Description != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(3) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(Description);
                    }
                    if (ImageUrl != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(4) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(ImageUrl);
                    }
                    // A zero number is treated as not set and costs no bytes. The reader then
                    // leaves the property at its default of 0, so zero still comes back as zero
                    // even though no bytes are sent for it.
                    if (ProgressGoal != 0)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(5) + MicroProtobuf.ProtobufSizeCalculator.GetUInt32Size(ProgressGoal);
                    }
                    if (Progress != 0)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(6) + MicroProtobuf.ProtobufSizeCalculator.GetUInt32Size(Progress);
                    }
                    if (LastUpdated != 0)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(7) + MicroProtobuf.ProtobufSizeCalculator.GetInt64Size(LastUpdated);
                    }
                    // The token and the size are recorded together, so a later call with this
                    // token skips the work above. Calling with a new token object recomputes and
                    // replaces the cache.
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Base for issuing the refresh request. A subclass supplies Convert to turn the raw
            /// output into T. Set Channel and LastVersion before calling. Call blocks and returns
            /// T; CallAsync reports through callbacks.
            /// </summary>
            public abstract class AchievementsRefreshCaller<T>
            {
                /// <summary>
                /// Must be assigned before Call or CallAsync; both use it directly with no null
                /// check.
                /// </summary>
                public PlayerIOChannel Channel;
                /// <summary>
                /// Set by the first CallAsync and never cleared in this class. Because the field is
                /// private, subclasses cannot clear it either, so each instance accepts only one
                /// CallAsync. Call neither reads nor sets it.
                /// </summary>
                private bool inUse;
                /// <summary>
                /// Holds the caller's success callback between CallAsync and the moment the channel
                /// delivers output to success.
                /// </summary>
                private Callback<T> onSuccess;
                /// <summary>
                /// Copied into the args message each time a call is made; changing it afterwards
                /// does not alter a request that was already built.
                /// </summary>
                public string LastVersion;

                /// <summary>
                /// Implemented by the subclass to turn the decoded output into the public result
                /// type. Both Call and the async success path go through it, so both produce the
                /// same shape of result.
                /// </summary>
                public abstract T Convert(AchievementsRefreshOutput output);

                /// <summary>
                /// Builds fresh args from LastVersion, sends them with the number 271 through the
                /// blocking Channel.Call overload, and converts whatever output comes back. Any
                /// failure comes from Channel.Call, not from this method.
                /// </summary>
                public T Call()
                {
                    return this.Convert(Channel.Call<PlayerIOChannel.AchievementsRefreshArgs, PlayerIOChannel.AchievementsRefreshOutput, PlayerIOError>(271, new PlayerIOChannel.AchievementsRefreshArgs()
                    {
                        LastVersion = LastVersion
                    }));
                }

                /// <summary>
                /// Sends the same request as Call but without blocking. The decoded output goes to
                /// the private success method, which converts it before passing it on, while
                /// onError is handed to the channel unchanged.
                /// </summary>
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
                    // Guards against a second asynchronous use of the same instance, which would
                    // overwrite the stored onSuccess while the first request might still be
                    // pending.
                    if (!inUse)
                    {
                        inUse = true;
                        // The callback is stored before the channel call is made. If the channel
                        // were to finish at once, success already sees the right callback.
                        this.onSuccess = onSuccess;
                        Channel.Call<PlayerIOChannel.AchievementsRefreshArgs, PlayerIOChannel.AchievementsRefreshOutput, PlayerIOError>(271, new PlayerIOChannel.AchievementsRefreshArgs()
                        {
                            LastVersion = LastVersion
                        }, success, onError);
                    }
                    else
                    {
                        // Thrown to the caller synchronously, before any request is sent; onError
                        // is not called in this case.
                        throw new Exception("Caller already in use");
                    }
                }

                /// <summary>
                /// Completion handler passed to the channel. It converts first, so the user
                /// callback always receives T and never the raw output.
                /// </summary>
                private void success(AchievementsRefreshOutput output)
                {
                    T convertedOutput = this.Convert(output);
                    // A null onSuccess is allowed. The output is still converted, which runs the
                    // subclass's Convert, but nothing is delivered to the caller.
                    if (this.onSuccess != null)
                    {
                        this.onSuccess(convertedOutput);
                    }
                }
            }

            /// <summary>
            /// Request body that carries a list of user ids, written as repeated field 1 with one
            /// string entry per id.
            /// </summary>
            public  class AchievementsLoadArgs : MicroProtobuf.IProtobufMessage
            {
                /// <summary>
                /// Null and empty lists both produce no bytes on the wire. The reader creates a
                /// list only when at least one entry arrives, so an empty list sent comes back as
                /// null.
                /// </summary>
                public List<string> UserIds { get; set; }

                /// <summary>
                /// Writes each id as its own field-1 entry, in list order. The token argument is
                /// not used here because strings need no nested size lookups.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (UserIds != null && UserIds.Count > 0)
                    {
                        foreach (var item in UserIds)
                        {
                            // Null entries are skipped, so a list such as ["a", null, "b"] is sent
                            // as two entries and is read back as ["a", "b"].
                            if (item != null)
                            {
                                // Each entry has its own length-delimited key, which is the normal
                                // protobuf layout for a repeated string field.
                                writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                                writer.WriteString(item);
                            }
                        }
                    }
                }

                /// <summary>
                /// Rebuilds UserIds from the stream by appending each field-1 string in the order
                /// it was read. Other field numbers are skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag; MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    // The list is created lazily on the first entry. If this
                                    // instance already has a list, new entries are appended after
                                    // the old ones rather than replacing them.
                                    if (UserIds == null) UserIds = new List<string>();
                                    UserIds.Add(reader.ReadString());
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "UserIds");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                /// <summary>
                /// Together with cachedSize, this stores the last size result and the token object
                /// it was computed for.
                /// </summary>
                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Adds a key plus a string size for every non-null id, using the same null
                /// filtering as Serialize so that the computed size matches the bytes actually
                /// written.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    // Null or empty lists contribute 0, which matches Serialize writing nothing in
                    // those cases.
                    if (UserIds != null && UserIds.Count > 0)
                    {
                        foreach (var item in UserIds)
                        {
                            if (item != null)
                            {
                                // Each id is charged its own key. Three ids therefore cost three
                                // key sizes plus the three string sizes.
                                size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(item);
                            }
                        }
                    }
                    // Stored even when the size is 0, so an empty request is not measured again
                    // for the same token.
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Response that holds one UserAchievements entry per repeated field 1, each encoded as
            /// a nested message.
            /// </summary>
            public  class AchievementsLoadOutput : MicroProtobuf.IProtobufMessage
            {
                public List<UserAchievements> UserAchievements { get; set; }

                /// <summary>
                /// Writes every non-null UserAchievements in list order as a length-delimited
                /// nested message, and passes the token down.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (this.UserAchievements != null && this.UserAchievements.Count > 0)
                    {
                        foreach (var item in this.UserAchievements)
                        {
                            if (item != null)
                            {
                                writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                                // The token is passed on to the nested write so that the size the
                                // nested message cached during sizing can be reused for its length
                                // prefix.
                                writer.WriteMessage(item, sizeCacheId);
                            }
                        }
                    }
                }

                /// <summary>
                /// Decodes each field-1 entry into a new UserAchievements and appends it. The list
                /// stays null when no entry is present.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag; MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    if (this.UserAchievements == null) this.UserAchievements = new List<UserAchievements>();
                                    // Each entry is parsed into its own new instance, so entries
                                    // never share state or append into one another's lists.
                                    this.UserAchievements.Add(reader.ReadMessage(new UserAchievements()));
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "UserAchievements");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Sums a key plus the nested message size for each non-null entry, passing the
                /// same token so each child can also answer from its own cache.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (this.UserAchievements != null && this.UserAchievements.Count > 0)
                    {
                        foreach (var item in this.UserAchievements)
                        {
                            if (item != null)
                            {
                                // When the outer cache misses, GetMessageSize still gets the
                                // token. A child that was already sized with this token returns
                                // its stored value instead of recomputing.
                                size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                            }
                        }
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// One user's id (field 1) together with that user's achievements (repeated nested
            /// field 2).
            /// </summary>
            public  class UserAchievements : MicroProtobuf.IProtobufMessage
            {
                public string UserId { get; set; }
                public List<Achievement> Achievements { get; set; }

                /// <summary>
                /// Writes UserId first and then each non-null achievement, in list order.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    // A null UserId is simply left out; no key is written for it.
                    if (UserId != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteString(UserId);
                    }
                    // Null or empty achievement lists write nothing, so on the receiving side
                    // Achievements stays null.
                    if (this.Achievements != null && this.Achievements.Count > 0)
                    {
                        foreach (var item in this.Achievements)
                        {
                            if (item != null)
                            {
                                writer.WriteTag(2, MicroProtobuf.WireType.LengthDelimited);
                                // Nested write with the shared token, so the achievement's cached
                                // size from the sizing pass can be reused.
                                writer.WriteMessage(item, sizeCacheId);
                            }
                        }
                    }
                }

                /// <summary>
                /// Reads UserId (last value wins) and appends each achievement as a new instance.
                /// Any other field number is skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    UserId = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "UserId");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    // The list is created on the first achievement, so
                                    // Achievements is null rather than empty when the stream
                                    // carries none.
                                    if (this.Achievements == null) this.Achievements = new List<Achievement>();
                                    this.Achievements.Add(reader.ReadMessage(new Achievement()));
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Achievements");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Mirrors Serialize: the UserId key and string, plus a key and nested size for
                /// each non-null achievement, all under one token.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (UserId != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(UserId);
                    }
                    if (this.Achievements != null && this.Achievements.Count > 0)
                    {
                        foreach (var item in this.Achievements)
                        {
                            if (item != null)
                            {
                                // The nested size comes from the achievement's own CalculateSize
                                // with the same token, so that achievement caches its result too.
                                size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                            }
                        }
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Base for the load request that sends UserIds. It uses the same one-shot async
            /// pattern as the refresh caller, with the number 274 and a Convert for
            /// AchievementsLoadOutput.
            /// </summary>
            public abstract class AchievementsLoadCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse;
                private Callback<T> onSuccess;
                /// <summary>
                /// This list reference is placed into the args as is; List&lt;string&gt; is a
                /// reference type, so later changes to the list are visible through the args that
                /// were built from it.
                /// </summary>
                public List<string> UserIds;

                public abstract T Convert(AchievementsLoadOutput output);

                /// <summary>
                /// Blocking form: builds the args from UserIds, sends them with 274, and converts
                /// the returned output.
                /// </summary>
                public T Call()
                {
                    return this.Convert(Channel.Call<PlayerIOChannel.AchievementsLoadArgs, PlayerIOChannel.AchievementsLoadOutput, PlayerIOError>(274, new PlayerIOChannel.AchievementsLoadArgs()
                    {
                        UserIds = UserIds
                    }));
                }

                /// <summary>
                /// Async form. It throws if this instance has already been used for an async call;
                /// otherwise it records onSuccess and sends the request, with success as the
                /// completion handler.
                /// </summary>
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
                    if (!inUse)
                    {
                        inUse = true;
                        this.onSuccess = onSuccess;
                        Channel.Call<PlayerIOChannel.AchievementsLoadArgs, PlayerIOChannel.AchievementsLoadOutput, PlayerIOError>(274, new PlayerIOChannel.AchievementsLoadArgs()
                        {
                            UserIds = UserIds
                        }, success, onError);
                    }
                    else
                    {
                        throw new Exception("Caller already in use");
                    }
                }

                /// <summary>
                /// Converts the load output and forwards it to the stored callback when one was
                /// given.
                /// </summary>
                private void success(AchievementsLoadOutput output)
                {
                    T convertedOutput = this.Convert(output);
                    if (this.onSuccess != null)
                    {
                        this.onSuccess(convertedOutput);
                    }
                }
            }

            /// <summary>
            /// Request to set an achievement's progress: AchievementId as field 1 and Progress as a
            /// signed varint in field 2.
            /// </summary>
            public  class AchievementsProgressSetArgs : MicroProtobuf.IProtobufMessage
            {
                public string AchievementId { get; set; }
                /// <summary>
                /// Signed int. A value of 0 is never written, so the receiver cannot tell an
                /// explicit 0 from a missing value; both read back as 0.
                /// </summary>
                public int Progress { get; set; }

                /// <summary>
                /// Writes only the fields that are not at their default value, in field-number
                /// order.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (AchievementId != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteString(AchievementId);
                    }
                    // Only exactly 0 is dropped; negative values are nonzero and are written.
                    if (Progress != 0)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteInt32(Progress);
                    }
                }

                /// <summary>
                /// Reads AchievementId and Progress. A field that is repeated takes its last value,
                /// and unknown fields are skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    AchievementId = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "AchievementId");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    // Read with ReadInt32, which matches the WriteInt32 used in
                                    // Serialize, so the signed value comes back with the same
                                    // sign.
                                    Progress = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Progress");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Size equals the key plus string size for a non-null id, plus the key plus int32
                /// size for a nonzero Progress, under the token cache.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (AchievementId != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(AchievementId);
                    }
                    if (Progress != 0)
                    {
                        // The Progress size is added only when the value is nonzero, which is the
                        // same condition Serialize uses, so the two cannot disagree about whether
                        // field 2 exists.
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetInt32Size(Progress);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Result of a progress update: the updated Achievement (nested field 1) and a
            /// CompletedNow flag (field 2).
            /// </summary>
            public class AchievementsProgressSetOutput : MicroProtobuf.IProtobufMessage
            {
                public Achievement Achievement { get; set; }
                /// <summary>
                /// Only true is sent; false is the default and is left out, and the reader then
                /// leaves the property false.
                /// </summary>
                public bool CompletedNow { get; set; }

                /// <summary>
                /// Writes the nested achievement with the shared token, followed by the flag when
                /// it is set.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (this.Achievement != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteMessage(this.Achievement, sizeCacheId);
                    }
                    // Example: CompletedNow = false writes no field 2 at all, while true writes a
                    // key and a one-value varint.
                    if (CompletedNow)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteBool(CompletedNow);
                    }
                }

                /// <summary>
                /// Decodes the nested achievement and the flag; other field numbers are skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    // A second field-1 occurrence replaces the earlier Achievement
                                    // object with a freshly parsed one; the two are not combined.
                                    this.Achievement = reader.ReadMessage(new Achievement());
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Achievement");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    // ReadBool runs only when the wire type is varint, which is
                                    // how WriteBool's value is checked on the way in.
                                    CompletedNow = reader.ReadBool();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "CompletedNow");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Adds the nested achievement's size (under the shared token) and the flag's size
                /// only when the flag is true, matching Serialize.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (this.Achievement != null)
                    {
                        // Sizing the child with this token also caches the child's size, so a
                        // later WriteMessage with the same token can reuse it.
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.Achievement, sizeCacheId);
                    }
                    if (CompletedNow)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetBoolSize(CompletedNow);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Base for the progress-set request. It copies AchievementId and Progress into fresh
            /// args, sends them with 277, and converts the output through the subclass.
            /// </summary>
            public abstract class AchievementsProgressSetCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse;
                private Callback<T> onSuccess;
                public string AchievementId;
                /// <summary>
                /// Taken at the moment the call is made. A value of 0 is sent as an absent field,
                /// so the request then carries no progress field.
                /// </summary>
                public int Progress;

                public abstract T Convert(AchievementsProgressSetOutput output);

                /// <summary>
                /// Blocking form; the args are created anew on each call, so repeated Call
                /// invocations with changed fields send the updated values.
                /// </summary>
                public T Call()
                {
                    return this.Convert(Channel.Call<PlayerIOChannel.AchievementsProgressSetArgs, PlayerIOChannel.AchievementsProgressSetOutput, PlayerIOError>(277, new PlayerIOChannel.AchievementsProgressSetArgs()
                    {
                        AchievementId = AchievementId,
                        Progress = Progress
                    }));
                }

                /// <summary>
                /// Async form. It rejects reuse of the instance, stores onSuccess, and then issues
                /// the request; errors go straight to onError.
                /// </summary>
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
                    if (!inUse)
                    {
                        inUse = true;
                        this.onSuccess = onSuccess;
                        Channel.Call<PlayerIOChannel.AchievementsProgressSetArgs, PlayerIOChannel.AchievementsProgressSetOutput, PlayerIOError>(277, new PlayerIOChannel.AchievementsProgressSetArgs()
                        {
                            AchievementId = AchievementId,
                            Progress = Progress
                        }, success, onError);
                    }
                    else
                    {
                        throw new Exception("Caller already in use");
                    }
                }

                /// <summary>
                /// Converts the progress-set output and passes it to the stored callback when that
                /// callback is not null.
                /// </summary>
                private void success(AchievementsProgressSetOutput output)
                {
                    T convertedOutput = this.Convert(output);
                    if (this.onSuccess != null)
                    {
                        this.onSuccess(convertedOutput);
                    }
                }
            }

            /// <summary>
            /// Request to change progress by a relative amount: AchievementId as field 1 and a
            /// signed ProgressDelta in field 2.
            /// </summary>
            public  class AchievementsProgressAddArgs : MicroProtobuf.IProtobufMessage
            {
                public string AchievementId { get; set; }
                /// <summary>
                /// May be negative. A value of 0 is left out on the wire and reads back as 0.
                /// </summary>
                public int ProgressDelta { get; set; }

                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (AchievementId != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteString(AchievementId);
                    }
                    // For example, a delta of -5 is nonzero and is written; only exactly 0 is
                    // dropped.
                    if (ProgressDelta != 0)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteInt32(ProgressDelta);
                    }
                }

                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    AchievementId = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "AchievementId");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    // Read as a signed int32 to match the WriteInt32 used in
                                    // Serialize.
                                    ProgressDelta = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "ProgressDelta");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// The same presence rules as Serialize: a non-null id and a nonzero delta each add
                /// a key plus a value size; the result is cached per token.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (AchievementId != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(AchievementId);
                    }
                    if (ProgressDelta != 0)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetInt32Size(ProgressDelta);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Response to a progress add, with the same layout as the set response: nested
            /// Achievement in field 1 and a CompletedNow flag in field 2.
            /// </summary>
            public  class AchievementsProgressAddOutput : MicroProtobuf.IProtobufMessage
            {
                public Achievement Achievement { get; set; }
                public bool CompletedNow { get; set; }

                /// <summary>
                /// Writes the achievement with the shared token and writes the flag only when it is
                /// true.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (this.Achievement != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteMessage(this.Achievement, sizeCacheId);
                    }
                    if (CompletedNow)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteBool(CompletedNow);
                    }
                }

                /// <summary>
                /// Parses the nested achievement and the flag; fields with other numbers are
                /// skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    // Each occurrence builds a new Achievement and replaces the
                                    // property, so the last occurrence in the stream is the one
                                    // kept.
                                    this.Achievement = reader.ReadMessage(new Achievement());
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Achievement");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    CompletedNow = reader.ReadBool();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "CompletedNow");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Computes the nested size through the child's own cache and adds the flag only
                /// when it is true, in step with Serialize.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (this.Achievement != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.Achievement, sizeCacheId);
                    }
                    if (CompletedNow)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetBoolSize(CompletedNow);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Base for the progress-add request. It sends AchievementId and ProgressDelta with the
            /// number 280 and returns the converted output, with the same one-shot async rule as
            /// the other callers.
            /// </summary>
            public abstract class AchievementsProgressAddCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse;
                private Callback<T> onSuccess;
                public string AchievementId;
                /// <summary>
                /// Copied into the args when a call is made. A delta of 0 produces a request with
                /// no field 2.
                /// </summary>
                public int ProgressDelta;

                public abstract T Convert(AchievementsProgressAddOutput output);

                /// <summary>
                /// Blocking form: fresh args, Channel.Call with 280, then Convert.
                /// </summary>
                public T Call()
                {
                    return this.Convert(Channel.Call<PlayerIOChannel.AchievementsProgressAddArgs, PlayerIOChannel.AchievementsProgressAddOutput, PlayerIOError>(280, new PlayerIOChannel.AchievementsProgressAddArgs()
                    {
                        AchievementId = AchievementId,
                        ProgressDelta = ProgressDelta
                    }));
                }

                /// <summary>
                /// Async form. A second use of the same instance throws before any request is sent.
                /// </summary>
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
                    if (!inUse)
                    {
                        inUse = true;
                        this.onSuccess = onSuccess;
                        Channel.Call<PlayerIOChannel.AchievementsProgressAddArgs, PlayerIOChannel.AchievementsProgressAddOutput, PlayerIOError>(280, new PlayerIOChannel.AchievementsProgressAddArgs()
                        {
                            AchievementId = AchievementId,
                            ProgressDelta = ProgressDelta
                        }, success, onError);
                    }
                    else
                    {
                        throw new Exception("Caller already in use");
                    }
                }

                /// <summary>
                /// Converts the add output and forwards it to the stored callback when one exists.
                /// </summary>
                private void success(AchievementsProgressAddOutput output)
                {
                    T convertedOutput = this.Convert(output);
                    if (this.onSuccess != null)
                    {
                        this.onSuccess(convertedOutput);
                    }
                }
            }

            /// <summary>
            /// Request carrying AchievementId and a Progress value, with the same field numbers and
            /// encoding as the set request.
            /// </summary>
            public class AchievementsProgressMaxArgs : MicroProtobuf.IProtobufMessage
            {
                public string AchievementId { get; set; }
                /// <summary>
                /// Signed int. Zero is omitted on the wire and read back as 0.
                /// </summary>
                public int Progress { get; set; }

                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (AchievementId != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteString(AchievementId);
                    }
                    // Field 2 is written only when Progress is nonzero, which is the same test
                    // CalculateSize uses.
                    if (Progress != 0)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteInt32(Progress);
                    }
                }

                /// <summary>
                /// Reads the two fields, with the last value winning, and skips unknown field
                /// numbers.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    AchievementId = reader.ReadString();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "AchievementId");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    Progress = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Progress");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Adds the id and progress sizes under the presence rules used by Serialize, and
                /// caches the result against the token.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (AchievementId != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(AchievementId);
                    }
                    if (Progress != 0)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetInt32Size(Progress);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Response carrying the updated Achievement and CompletedNow, with the same layout as
            /// the set and add responses.
            /// </summary>
            public  class AchievementsProgressMaxOutput : MicroProtobuf.IProtobufMessage
            {
                public Achievement Achievement { get; set; }
                public bool CompletedNow { get; set; }

                /// <summary>
                /// Writes the nested achievement with the shared token, and the flag only when it
                /// is true.
                /// </summary>
                public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
                {
                    if (this.Achievement != null)
                    {
                        writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                        writer.WriteMessage(this.Achievement, sizeCacheId);
                    }
                    if (CompletedNow)
                    {
                        writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                        writer.WriteBool(CompletedNow);
                    }
                }

                /// <summary>
                /// Decodes the nested achievement, replacing any earlier one, and the flag; other
                /// fields are skipped.
                /// </summary>
                public void Deserialize(MicroProtobuf.ProtobufReader reader)
                {
                    int tag;
                    MicroProtobuf.WireType wire;
                    while (reader.ReadHeader(out tag, out wire))
                    {
                        switch (tag)
                        {
                            case 1:
                                if (wire == MicroProtobuf.WireType.LengthDelimited)
                                {
                                    this.Achievement = reader.ReadMessage(new Achievement());
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Achievement");
                                }
                                break;
                            case 2:
                                if (wire == MicroProtobuf.WireType.Varint)
                                {
                                    CompletedNow = reader.ReadBool();
                                }
                                else
                                {
                                    throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "CompletedNow");
                                }
                                break;
                            default:
                                reader.Skip(tag, wire);
                                break;
                        }
                    }
                }

                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// Adds the child's nested size and the size of a true flag, matching what
                /// Serialize writes.
                /// </summary>
                public int CalculateSize(object sizeCacheId)
                {
                    if (cachedSizeId == sizeCacheId)
                    {
                        return cachedSize;
                    }
                    int size = 0;
                    if (this.Achievement != null)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.Achievement, sizeCacheId);
                    }
                    if (CompletedNow)
                    {
                        size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetBoolSize(CompletedNow);
                    }
                    cachedSizeId = sizeCacheId;
                    cachedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Base for the request sent with the number 283, carrying AchievementId and Progress.
            /// It follows the same Call and one-shot CallAsync pattern as the other callers.
            /// </summary>
            public abstract class AchievementsProgressMaxCaller<T>
            {
                public PlayerIOChannel Channel;
                private bool inUse;
                private Callback<T> onSuccess;
                public string AchievementId;
                /// <summary>
                /// Copied into the args at call time; zero is sent as an absent field.
                /// </summary>
                public int Progress;

                public abstract T Convert(AchievementsProgressMaxOutput output);

                /// <summary>
                /// Blocking form: fresh args, Channel.Call with 283, then Convert.
                /// </summary>
                public T Call()
                {
                    return this.Convert(Channel.Call<PlayerIOChannel.AchievementsProgressMaxArgs, PlayerIOChannel.AchievementsProgressMaxOutput, PlayerIOError>(283, new PlayerIOChannel.AchievementsProgressMaxArgs()
                    {
                        AchievementId = AchievementId,
                        Progress = Progress
                    }));
                }

                /// <summary>
                /// Async form. It refuses reuse of the instance, keeps onSuccess, and sends the
                /// request; onError goes to the channel unchanged.
                /// </summary>
                public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
                {
                    if (!inUse)
                    {
                        inUse = true;
                        this.onSuccess = onSuccess;
                        Channel.Call<PlayerIOChannel.AchievementsProgressMaxArgs, PlayerIOChannel.AchievementsProgressMaxOutput, PlayerIOError>(283, new PlayerIOChannel.AchievementsProgressMaxArgs()
                        {
                            AchievementId = AchievementId,
                            Progress = Progress
                        }, success, onError);
                    }
                    else
                    {
                        throw new Exception("Caller already in use");
                    }
                }

                /// <summary>
                /// Converts the output and calls the stored callback when it is not null.
                /// </summary>
                private void success(AchievementsProgressMaxOutput output)
                {
                    T convertedOutput = this.Convert(output);
                    if (this.onSuccess != null)
                    {
                        this.onSuccess(convertedOutput);
                    }
                }
            }

            public partial class AchievementsProgressCompleteArgs : MicroProtobuf.IProtobufMessage
            {
                /// <summary>
                /// Holds the last size result and its token object, as the other message types here
                /// do for their CalculateSize caches.
                /// </summary>
                private object cachedSizeId;
                private int cachedSize;
                /// <summary>
                /// The id string carried by this args type.
                /// </summary>
                public string AchievementId { get; set; }
            }
        }
    }
}
