/*
 * Protobuf message classes carry the arguments and results of remote calls made through
 * PlayerIOChannel, and each call has a caller class that builds its arguments from public fields
 * and passes them to Channel.Call. Each message writes a field only when it differs from its
 * default (null, an empty list, false or zero). It reads fields back by number, skips unknown
 * ones, and caches its computed size against a token object supplied by the caller. Each caller
 * offers Call, which returns the result directly, and CallAsync, which stores the success callback
 * and sets an inUse flag on the instance. Generic callers turn the output into T through an
 * abstract Convert; the others ignore the output and only signal completion.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;
using MicroProtobuf;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public partial class AchievementsProgressCompleteArgs : MicroProtobuf.IProtobufMessage
        {
            /// <summary>
            /// Writes field 1 as a length-delimited string. The sizeCacheId token is not used here
            /// because there is no nested message to pass it to.
            /// </summary>
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                // A null AchievementId writes nothing, so the server sees the field as absent. An
                // empty string is still written, because only null is tested.
                if (this.AchievementId != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteString(this.AchievementId);
                }
            }
            /// <summary>
            /// Fills this instance from the reader's current message. Fields that are missing from
            /// the stream keep whatever value they already had, so it is best to call this on a new
            /// instance.
            /// </summary>
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                // ReadHeader yields one field number and wire type per pass; the loop ends when it
                // returns false. If field 1 repeats, the last value read wins.
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            // A field 1 that arrives with any wire type other than
                            // length-delimited is rejected with the field number and name, rather
                            // than being read as a string.
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "AchievementId");
                            this.AchievementId = reader.ReadString();
                            break;
                        default:
                            // Unknown field numbers are skipped using their wire type, so messages
                            // that carry extra fields still parse.
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// Returns the encoded byte count of this message. The result is reused while the same
            /// token object is passed in, so after changing AchievementId the caller must pass a
            /// new token or it gets the old size back.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The comparison is between two variables of type Object, so it checks reference
                // identity: two different token objects never match, even if they are equal by
                // value. A null token matches a fresh instance, because cachedSizeId starts out
                // null.
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                // This must use the same null test as Serialize. If the two drift apart, the
                // reported size no longer matches the bytes actually written.
                if (this.AchievementId != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(this.AchievementId);


                // The token and the size are stored together, so the next call with the same token
                // takes the early return above.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Result of the achievement-progress call: the achievement record as field 1, and the
        /// CompletedNow flag as field 2.
        /// </summary>
        public class AchievementsProgressCompleteOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public PlayerIOChannel.Achievement Achievement { get; set; }
            public bool CompletedNow { get; set; }
            /// <summary>
            /// Field order here is 1 then 2, and CalculateSize follows the same conditions. The
            /// token is passed on to the nested Achievement so that its own size cache is reused in
            /// this pass.
            /// </summary>
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.Achievement != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteMessage(this.Achievement, sizeCacheId);
                }
                // A false CompletedNow is omitted. Deserialize then leaves it false, so both true
                // and false round-trip correctly.
                if (this.CompletedNow != false)
                {
                    writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                    writer.WriteBool(this.CompletedNow);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Achievement");
                            // The nested Achievement is read into a new instance. If field 1
                            // occurs twice, the second instance replaces the first rather than
                            // being merged into it.
                            this.Achievement = reader.ReadMessage(new PlayerIOChannel.Achievement());
                            break;
                        case 2:
                            if (wireType != MicroProtobuf.WireType.Varint)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "CompletedNow");
                            // Only a varint wire type is accepted for the flag. Any other wire
                            // type throws InvalidProtobufStream and does not fall through to Skip.
                            this.CompletedNow = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                // The nested size is asked for with the same token, so if Serialize later writes
                // Achievement under that token, it can reuse the size cached here.
                if (this.Achievement != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.Achievement, sizeCacheId);
                if (this.CompletedNow != false)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetBoolSize(this.CompletedNow);

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Base class for making the achievement-progress call. Set Channel and AchievementId
        /// first; a subclass decides through Convert what T the caller receives.
        /// </summary>
        public abstract class AchievementsProgressCompleteCaller<T>
        {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Becomes true on the first CallAsync. While it is set, CallAsync on this instance
            /// throws. Call does not check or change it.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
    
            /// <summary>
            /// Runs on every successful response, in Call and in success, before any user callback.
            /// Whatever it throws reaches the code that called it.
            /// </summary>
            public abstract T Convert(PlayerIOChannel.AchievementsProgressCompleteOutput output);
            /// <summary>
            /// Copies AchievementId into a new argument message at the moment of the call, so later
            /// changes to the field do not affect a request already sent.
            /// </summary>
            public T Call()
            {
                
                // Call and CallAsync both pass 286 to Channel.Call to select this request. If the
                // number changes, both places must change together.
                return Convert(this.Channel.Call<PlayerIOChannel.AchievementsProgressCompleteArgs, PlayerIOChannel.AchievementsProgressCompleteOutput, PlayerIOError>(286, new PlayerIOChannel.AchievementsProgressCompleteArgs(){
                    AchievementId = AchievementId}));

            }
            /// <summary>
            /// Starts the request without returning a result. On success the output goes through
            /// the private success method and then to onSuccess. onError is passed to Channel.Call
            /// unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // This guard stops a second CallAsync from replacing the stored onSuccess while an
                // earlier request on this instance may still be waiting to deliver it.
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<PlayerIOChannel.AchievementsProgressCompleteArgs, PlayerIOChannel.AchievementsProgressCompleteOutput, PlayerIOError>(286, new PlayerIOChannel.AchievementsProgressCompleteArgs(){
                    AchievementId = AchievementId}, success, onError);
                }
                else
                {
                    // A second CallAsync on the same instance fails here, before any request is
                    // sent.
                    throw new Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Adapts the channel's output callback to the user's Callback&lt;T&gt;. Convert runs
            /// even when onSuccess is null, so any side effects of the conversion still happen.
            /// </summary>
            private void success(PlayerIOChannel.AchievementsProgressCompleteOutput output)
            {
                T converted = Convert(output);
                if (onSuccess != null)
                    onSuccess(converted);
            }
        }
        /// <summary>
        /// Argument message with no fields. It serializes to zero bytes, and its size is 0 for any
        /// token.
        /// </summary>
        public class PlayerInsightRefreshArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Nothing is written, so the request body for this call is empty.
            /// </summary>
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            /// <summary>
            /// Every incoming field goes to the default branch and is skipped, so any stream made
            /// of valid fields parses into this empty message.
            /// </summary>
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// The size is always 0, but the token is still cached to match the pattern the other
            /// messages follow.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Result of the refresh call: the player-insight state as nested field 1. State stays null
        /// if the response does not include it.
        /// </summary>
        public class PlayerInsightRefreshOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public PlayerIOChannel.PlayerInsightState State { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.State != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteMessage(this.State, sizeCacheId);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "State");
                            // The nested State is read into a new PlayerInsightState. A repeated
                            // field 1 replaces the earlier one.
                            this.State = reader.ReadMessage(new PlayerIOChannel.PlayerInsightState());
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.State != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.State, sizeCacheId);

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Base class for the refresh call, which takes no arguments. Only Channel has to be set
        /// before calling.
        /// </summary>
        public abstract class PlayerInsightRefreshCaller<T>
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
    
            public abstract T Convert(PlayerIOChannel.PlayerInsightRefreshOutput output);
            public T Call()
            {
                
                // A new, empty argument message is sent under number 301. Convert gets the raw
                // output, whose State may be null.
                return Convert(this.Channel.Call<PlayerIOChannel.PlayerInsightRefreshArgs, PlayerIOChannel.PlayerInsightRefreshOutput, PlayerIOError>(301, new PlayerIOChannel.PlayerInsightRefreshArgs()));

            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The same request number as Call. The inUse flag set just above blocks a
                    // second CallAsync on this instance.
                    this.Channel.Call<PlayerIOChannel.PlayerInsightRefreshArgs, PlayerIOChannel.PlayerInsightRefreshOutput, PlayerIOError>(301, new PlayerIOChannel.PlayerInsightRefreshArgs(), success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
            private void success(PlayerIOChannel.PlayerInsightRefreshOutput output)
            {
                T converted = Convert(output);
                if (onSuccess != null)
                    onSuccess(converted);
            }
        }
        /// <summary>
        /// Argument message for the segments call. Each segment string becomes its own field 1
        /// entry, which is how a repeated field is written.
        /// </summary>
        public class PlayerInsightSetSegmentsArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public List<string> Segments { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                // A null list and an empty list both write nothing. Deserialize then leaves
                // Segments null, so an empty list comes back as null.
                if (this.Segments != null && this.Segments.Count > 0)
                {
                    foreach (string item in Segments)
                    {
                        // Null entries are dropped. For example, ["a", null, "b"] writes two field
                        // 1 entries and reads back as ["a", "b"].
                        if (item != null)
                        {
                            writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Segments");
                            // The list is created on the first field 1 entry. If Segments already
                            // held items, the entries read here are added after them rather than
                            // replacing them.
                            if (this.Segments == null)
                                this.Segments = new List<string>();
                            // Items are added in stream order, so the order of segments is kept
                            // across a round trip.
                            this.Segments.Add(reader.ReadString());
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// This adds a tag plus a string size for each non-null item, using the same skips as
            /// Serialize. For ["a", null, "b"] it counts two entries.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.Segments != null && this.Segments.Count > 0)
                {
                    foreach (string item in Segments)
                    {
                        // The null test must match the one in Serialize, so that skipped items are
                        // not counted in the size.
                        if (item != null)
                            size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(item);
                    }
                }

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Result of the segments call: the player-insight state that comes back as nested field 1.
        /// </summary>
        public class PlayerInsightSetSegmentsOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public PlayerIOChannel.PlayerInsightState State { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.State != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteMessage(this.State, sizeCacheId);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "State");
                            this.State = reader.ReadMessage(new PlayerIOChannel.PlayerInsightState());
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.State != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(this.State, sizeCacheId);

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Base class for the segments call. Set Channel and Segments; Convert turns the returned
        /// output into T.
        /// </summary>
        public abstract class PlayerInsightSetSegmentsCaller<T>
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            /// <summary>
            /// This list is passed by reference into the argument message, not copied. Null entries
            /// in it are left out when the request is written.
            /// </summary>
            public List<string> Segments;
    
            public abstract T Convert(PlayerIOChannel.PlayerInsightSetSegmentsOutput output);
            public T Call()
            {
                
                // Number 304 selects this request, and CallAsync below uses the same value.
                return Convert(this.Channel.Call<PlayerIOChannel.PlayerInsightSetSegmentsArgs, PlayerIOChannel.PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new PlayerIOChannel.PlayerInsightSetSegmentsArgs(){
                    Segments = Segments}));

            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<PlayerIOChannel.PlayerInsightSetSegmentsArgs, PlayerIOChannel.PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new PlayerIOChannel.PlayerInsightSetSegmentsArgs(){
                    Segments = Segments}, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
            private void success(PlayerIOChannel.PlayerInsightSetSegmentsOutput output)
            {
                T converted = Convert(output);
                if (onSuccess != null)
                    onSuccess(converted);
            }
        }
        /// <summary>
        /// Arguments for the invited-by call: two optional strings, written as fields 1 and 2 only
        /// when they are not null.
        /// </summary>
        public class PlayerInsightTrackInvitedByArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public string InvitingUserId { get; set; }
            public string InvitationChannel { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.InvitingUserId != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteString(this.InvitingUserId);
                }
                // Each string is tested on its own, so a request can carry either field, both or
                // neither.
                if (this.InvitationChannel != null)
                {
                    writer.WriteTag(2, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteString(this.InvitationChannel);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "InvitingUserId");
                            this.InvitingUserId = reader.ReadString();
                            break;
                        case 2:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "InvitationChannel");
                            // Field 2 is handled independently of field 1, so the two fields can
                            // arrive in any order.
                            this.InvitationChannel = reader.ReadString();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.InvitingUserId != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(this.InvitingUserId);
                if (this.InvitationChannel != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(this.InvitationChannel);


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Empty result message for the invited-by call. Any fields in the response are skipped.
        /// </summary>
        public class PlayerInsightTrackInvitedByOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// A caller with no generic type and no Convert. Success is reported through a
        /// parameterless Callback, and the output is ignored.
        /// </summary>
        public class PlayerInsightTrackInvitedByCaller
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public string InvitingUserId;
            public string InvitationChannel;
    
            /// <summary>
            /// Sends under number 307 and discards the returned output. Nothing is returned to the
            /// code that calls it.
            /// </summary>
            public void Call()
            {
                
                this.Channel.Call<PlayerIOChannel.PlayerInsightTrackInvitedByArgs, PlayerIOChannel.PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new PlayerIOChannel.PlayerInsightTrackInvitedByArgs(){
                    InvitingUserId = InvitingUserId,
                    InvitationChannel = InvitationChannel});

            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Both string fields are copied into the argument message when the call is
                    // made.
                    this.Channel.Call<PlayerIOChannel.PlayerInsightTrackInvitedByArgs, PlayerIOChannel.PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new PlayerIOChannel.PlayerInsightTrackInvitedByArgs(){
                    InvitingUserId = InvitingUserId,
                    InvitationChannel = InvitationChannel}, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Ignores the empty output and invokes onSuccess only if one was given.
            /// </summary>
            private void success(PlayerIOChannel.PlayerInsightTrackInvitedByOutput output)
            {
                if (onSuccess != null)
                    onSuccess();
            }
        }
        /// <summary>
        /// Arguments for the event-tracking call. Each event is written as a nested field 1
        /// message, in list order.
        /// </summary>
        public class PlayerInsightTrackEventsArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public List<PlayerIOChannel.PlayerInsightEvent> Events { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.Events != null && this.Events.Count > 0)
                {
                    foreach (PlayerIOChannel.PlayerInsightEvent item in Events)
                    {
                        if (item != null)
                        {
                            writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                            // The token is passed into each nested event so that its cached size
                            // from CalculateSize is reused. Null events are skipped, as with
                            // Segments.
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Events");
                            if (this.Events == null)
                                this.Events = new List<PlayerIOChannel.PlayerInsightEvent>();
                            // Each field 1 entry is read into a new PlayerInsightEvent and added
                            // to the list, which is created on first use.
                            this.Events.Add(reader.ReadMessage(new PlayerIOChannel.PlayerInsightEvent()));
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.Events != null && this.Events.Count > 0)
                {
                    foreach (PlayerIOChannel.PlayerInsightEvent item in Events)
                    {
                        // Each nested size is added with the same token as Serialize, so that the
                        // sizes cached for the events match what gets written.
                        if (item != null)
                            size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// A single tracked event: a type string as field 1 and an integer value as field 2.
        /// </summary>
        public class PlayerInsightEvent : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public string EventType { get; set; }
            public int Value { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.EventType != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteString(this.EventType);
                }
                // A Value of 0 is not written and reads back as 0. Negative values are written,
                // because only 0 is tested.
                if (this.Value != 0)
                {
                    writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                    writer.WriteInt32(this.Value);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "EventType");
                            this.EventType = reader.ReadString();
                            break;
                        case 2:
                            if (wireType != MicroProtobuf.WireType.Varint)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Value");
                            // Only a varint wire type is accepted for Value. Any other wire type
                            // throws InvalidProtobufStream.
                            this.Value = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.EventType != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(this.EventType);
                // This must use the same zero test as Serialize, so that an omitted Value adds
                // nothing to the size.
                if (this.Value != 0)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetInt32Size(this.Value);


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Empty result message for the event-tracking call.
        /// </summary>
        public class PlayerInsightTrackEventsOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for event tracking. Set Channel and Events; success is reported without any data.
        /// </summary>
        public class PlayerInsightTrackEventsCaller
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            /// <summary>
            /// The list is passed as is into the argument message. A null or empty list sends a
            /// request with no events.
            /// </summary>
            public List<PlayerIOChannel.PlayerInsightEvent> Events;
    
            public void Call()
            {
                
                // Sends under number 311 and discards the output.
                this.Channel.Call<PlayerIOChannel.PlayerInsightTrackEventsArgs, PlayerIOChannel.PlayerInsightTrackEventsOutput, PlayerIOError>(311, new PlayerIOChannel.PlayerInsightTrackEventsArgs(){
                    Events = Events});

            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<PlayerIOChannel.PlayerInsightTrackEventsArgs, PlayerIOChannel.PlayerInsightTrackEventsOutput, PlayerIOError>(311, new PlayerIOChannel.PlayerInsightTrackEventsArgs(){
                    Events = Events}, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
            private void success(PlayerIOChannel.PlayerInsightTrackEventsOutput output)
            {
                if (onSuccess != null)
                    onSuccess();
            }
        }
        /// <summary>
        /// Arguments for the external-payment call: a currency string as field 1 and an integer
        /// amount as field 2.
        /// </summary>
        public class PlayerInsightTrackExternalPaymentArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public string Currency { get; set; }
            public int Amount { get; set; }
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
                if (this.Currency != null)
                {
                    writer.WriteTag(1, MicroProtobuf.WireType.LengthDelimited);
                    writer.WriteString(this.Currency);
                }
                // An Amount of 0 is omitted from the request and reads back as 0, so zero and
                // absent look the same on the wire.
                if (this.Amount != 0)
                {
                    writer.WriteTag(2, MicroProtobuf.WireType.Varint);
                    writer.WriteInt32(this.Amount);
                }
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType != MicroProtobuf.WireType.LengthDelimited)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(1, "Currency");
                            this.Currency = reader.ReadString();
                            break;
                        case 2:
                            if (wireType != MicroProtobuf.WireType.Varint)
                                throw new MicroProtobuf.ProtobufException.InvalidProtobufStream(2, "Amount");
                            // Amount is read as a 32-bit integer, and only with a varint wire
                            // type. Any other wire type throws InvalidProtobufStream.
                            this.Amount = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;

                if (this.Currency != null)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(1) + MicroProtobuf.ProtobufSizeCalculator.GetStringSize(this.Currency);
                if (this.Amount != 0)
                    size += MicroProtobuf.ProtobufSizeCalculator.GetTagSize(2) + MicroProtobuf.ProtobufSizeCalculator.GetInt32Size(this.Amount);


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Empty result message for the external-payment call.
        /// </summary>
        public class PlayerInsightTrackExternalPaymentOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for the external-payment call. Set Channel, Currency and Amount before calling.
        /// </summary>
        public class PlayerInsightTrackExternalPaymentCaller
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public string Currency;
            /// <summary>
            /// Copied into the argument message on each call. Leaving it at 0 means no amount field
            /// is sent.
            /// </summary>
            public int Amount;
    
            public void Call()
            {
                
                this.Channel.Call<PlayerIOChannel.PlayerInsightTrackExternalPaymentArgs, PlayerIOChannel.PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(314, new PlayerIOChannel.PlayerInsightTrackExternalPaymentArgs(){
                    Currency = Currency,
                    Amount = Amount});

            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Number 314 selects this request, and Call above uses the same value.
                    this.Channel.Call<PlayerIOChannel.PlayerInsightTrackExternalPaymentArgs, PlayerIOChannel.PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(314, new PlayerIOChannel.PlayerInsightTrackExternalPaymentArgs(){
                    Currency = Currency,
                    Amount = Amount}, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
            private void success(PlayerIOChannel.PlayerInsightTrackExternalPaymentOutput output)
            {
                if (onSuccess != null)
                    onSuccess();
            }
        }
        /// <summary>
        /// Empty argument message for the keep-alive call. It writes no bytes.
        /// </summary>
        public class PlayerInsightSessionKeepAliveArgs : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Empty result message for the keep-alive call. Any fields in the response are skipped.
        /// </summary>
        public class PlayerInsightSessionKeepAliveOutput : MicroProtobuf.IProtobufMessage
        {
            private Object cachedSizeId;
            private int cachedSize;
            public void Serialize(MicroProtobuf.ProtobufWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(MicroProtobuf.ProtobufReader reader)
            {
                int fieldNumber;
                MicroProtobuf.WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;

                int size = 0;


                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        public partial class PlayerInsightSessionKeepAliveCaller
        {
            /// <summary>
            /// Must be set before Call or CallAsync, because both call through it.
            /// </summary>
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;
    
            /// <summary>
            /// Sends an empty keep-alive request under number 317 and ignores the output.
            /// </summary>
            public void Call()
            {
                
                this.Channel.Call<PlayerIOChannel.PlayerInsightSessionKeepAliveArgs, PlayerIOChannel.PlayerInsightSessionKeepAliveOutput, PlayerIOError>(317, new PlayerIOChannel.PlayerInsightSessionKeepAliveArgs());

            }
            /// <summary>
            /// Like the other callers, it stores onSuccess and refuses reuse while inUse is set.
            /// The output is passed to success.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The same request number as Call. Success goes to the success method and
                    // errors go straight to onError.
                    this.Channel.Call<PlayerIOChannel.PlayerInsightSessionKeepAliveArgs, PlayerIOChannel.PlayerInsightSessionKeepAliveOutput, PlayerIOError>(317, new PlayerIOChannel.PlayerInsightSessionKeepAliveArgs(), success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }
        }
    }
}
