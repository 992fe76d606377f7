/*
 * Encodes heartbeat data as protobuf messages sent over a PlayerIOChannel. The messages are
 * per-room and per-game statistics nested in heartbeat arguments, the heartbeat reply, and the
 * arguments of an assembly URL request. Each message writes only its non-default fields as tagged
 * values and reads them back by matching field number and wire type. It also computes its encoded
 * size and stores the result under a caller-supplied id object, so a parent and its nested
 * messages measured in one pass are counted once. ServerHeartbeatCaller copies its public fields
 * into fresh arguments, sends them through the channel as call 510, and hands the reply to an
 * abstract Convert. Each size count must skip exactly what Serialize skips, or measured and
 * written sizes disagree.
 */
namespace PlayerIOClient.Internal {
	using System;
	using System.Collections.Generic;

	using MicroProtobuf;

	public abstract partial class PlayerIOChannel {
		#region Proto messages
		public partial class ServerHeartbeatArgs : IProtobufMessage {

			#region Serialization
			/// <summary>
			/// Sums tag size plus value size for each non-default field. A second call with the
			/// same sizeCacheId object returns the stored total without recounting. The test is
			/// reference equality, so after changing any field the caller must pass a new id object
			/// to get a fresh count.
			/// </summary>
			public int CalculateSize(object sizeCacheId){
				if(cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;

				#region Size calculation
				// A null ServerId adds nothing, matching a field left out of the encoding; the
				// literal 1 is a one-byte tag.
				if(ServerId != null)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetStringSize(ServerId);

				// Zero values are skipped, because protobuf treats zero as the default and leaves
				// it off the wire.
				if(AppDomains != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(AppDomains);

				if(ServerTypes != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(ServerTypes);

				if(MachineCPU != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(MachineCPU);

				if(ProcessCPU != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(ProcessCPU);

				if(MemoryUsage != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(MemoryUsage);

				if(AvaliableMemory != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(AvaliableMemory);

				if(FreeMemory != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(FreeMemory);

				// Each non-null room adds its own one-byte tag plus the room's size. Null entries,
				// an empty list and a null list all add nothing.
				if(RunningRooms != null && RunningRooms.Count > 0) {
					// The same sizeCacheId is passed down, so each room caches its own size for
					// this pass as well.
					foreach(var _item in RunningRooms)
						if(_item != null)
							size += 1 /*tag size*/ 
								+ ProtobufSizeCalculator.GetMessageSize(_item, sizeCacheId);
				}

				if(UsedResources != null && UsedResources.Count > 0) {
					foreach(var _item in UsedResources)
						if(_item != null)
							size += 1 /*tag size*/ 
								+ ProtobufSizeCalculator.GetMessageSize(_item, sizeCacheId);
				}

				if(APIRequests != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequests);

				if(APIRequestsError != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequestsError);

				if(APIRequestsFailed != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequestsFailed);

				// From here on the field numbers are 16 and up. Their key (field << 3 | wire type)
				// no longer fits one varint byte: field 16 with varint wire type gives 128, which
				// needs two bytes, while field 15 gives 120, which fits in one. GetTagSize is used
				// instead of the literal 1 for this reason.
				if(APIRequestsExecuting != 0)
					size += ProtobufSizeCalculator.GetTagSize(16)
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequestsExecuting);

				if(APIRequestsQueued != 0)
					size += ProtobufSizeCalculator.GetTagSize(17)
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequestsQueued);

				if(APIRequestsTime != 0)
					size += ProtobufSizeCalculator.GetTagSize(18)
						+ ProtobufSizeCalculator.GetUInt32Size(APIRequestsTime);

				// ServerUnixTimeUtc is a long, so its value is measured as an int64 varint.
				if(ServerUnixTimeUtc != 0)
					size += ProtobufSizeCalculator.GetTagSize(19)
						+ ProtobufSizeCalculator.GetInt64Size(ServerUnixTimeUtc);
				#endregion

				// Stores the id and total only after a full count, so the next query with the same
				// id object returns at once.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			#endregion

		}

		/// <summary>
		/// Holds one room's entry in a heartbeat: its id, online count, key-value room data, and
		/// lists of online user ids and player tokens, encoded as fields 1 to 5.
		/// </summary>
		public class RunningRoom : IProtobufMessage {

			#region Fields and keys
			/// <summary>
			/// These hold the id object from the last CalculateSize and the size found then. They
			/// change only when a different id object arrives.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			#region Fields

			public string ExtendedRoomId {
				get;
				set;
			}

			public int OnlineCount {
				get;
				set;
			}

			public List<PlayerIOChannel.KeyValuePair> RoomData {
				get;
				set;
			}

			public List<uint> OnlineUserIds {
				get;
				set;
			}

			public List<string> OnlinePlayerTokens {
				get;
				set;
			}
			#endregion
			#endregion

			#region Serialization
			/// <summary>
			/// Writes fields in number order 1 to 5, skipping null and zero values. Repeated fields
			/// get one tag per element, not one packed block, so three user ids produce three
			/// tag-and-varint pairs.
			/// </summary>
			public void Serialize(ProtobufWriter writer, object sizeCacheId) {
				#region Writing
				if(ExtendedRoomId != null) {
					writer.WriteTag(1, WireType.String);
					writer.WriteString(ExtendedRoomId);
				}

				if(OnlineCount != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(OnlineCount);
				}

				if(RoomData != null && RoomData.Count > 0) {
					foreach(var _item in RoomData) {
						// Null entries are skipped here and in CalculateSize alike, so the counted
						// size matches the bytes written.
						if(_item != null) {
							writer.WriteTag(3, WireType.String);
							// Passes sizeCacheId on so the nested pair's size, counted earlier in
							// this pass, can be reused.
							writer.WriteMessage(_item, sizeCacheId);
						}
					}
				}

				// A uint list needs no null check per item, and zero ids are still written, unlike
				// the scalar OnlineCount.
				if(OnlineUserIds != null && OnlineUserIds.Count > 0) {
					foreach(var _item in OnlineUserIds) {
						writer.WriteTag(4, WireType.Varint);
						writer.WriteUInt32(_item);
					}
				}

				if(OnlinePlayerTokens != null && OnlinePlayerTokens.Count > 0) {
					foreach(var _item in OnlinePlayerTokens) {
						if(_item != null) {
							writer.WriteTag(5, WireType.String);
							writer.WriteString(_item);
						}
					}
				}
				#endregion
			}

			/// <summary>
			/// Reads header pairs until ReadHeader returns false, then dispatches on the field
			/// number. A known field with the wrong wire type throws InvalidProtobufStream naming
			/// that field. For scalars the last occurrence wins, while repeated fields append, so
			/// reading into an object whose lists are already filled adds to them.
			/// </summary>
			public void Deserialize(ProtobufReader reader) {
				#region Reading
				int key;
				WireType wireType;
				while(reader.ReadHeader(out key, out wireType)) {
					switch(key) {
						case 1:
							if(wireType == WireType.String)
								ExtendedRoomId = reader.ReadString();
							else
								throw new ProtobufException.InvalidProtobufStream(1, "ExtendedRoomId");
						break;

						case 2:
							if(wireType == WireType.Varint)
								OnlineCount = reader.ReadInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(2, "OnlineCount");
						break;

						case 3:
							if(wireType == WireType.String) {
								// The list is created on the first element, so a message without
								// field 3 leaves RoomData null rather than empty.
								if(RoomData == null)
									RoomData = new List<PlayerIOChannel.KeyValuePair>();
								RoomData.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePair()));
							} else
								throw new ProtobufException.InvalidProtobufStream(3, "RoomData");
						break;

						case 4:
							// Field 4 is accepted only as separate varints. A packed,
							// length-delimited form arrives with wire type String and throws here.
							if(wireType == WireType.Varint) {
								if(OnlineUserIds == null)
									OnlineUserIds = new List<uint>();
								OnlineUserIds.Add(reader.ReadUInt32());
							} else
								throw new ProtobufException.InvalidProtobufStream(4, "OnlineUserIds");
						break;

						case 5:
							if(wireType == WireType.String) {
								// Null until the first token arrives, like the other lists.
								if(OnlinePlayerTokens == null)
									OnlinePlayerTokens = new List<string>();
								OnlinePlayerTokens.Add(reader.ReadString());
							} else
								throw new ProtobufException.InvalidProtobufStream(5, "OnlinePlayerTokens");
						break;

						default:
							// Unknown field numbers are skipped past by wire type, so extra fields
							// from a newer peer do not stop the read.
							reader.Skip(key, wireType);
							break;
					}
				}
				#endregion
			}

			/// <summary>
			/// Mirrors Serialize field by field. All tags here take one byte because the field
			/// numbers stay at or below 5.
			/// </summary>
			public int CalculateSize(object sizeCacheId){
				if(cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;

				#region Size calculation
				if(ExtendedRoomId != null)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetStringSize(ExtendedRoomId);

				if(OnlineCount != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt32Size(OnlineCount);

				// The nested pairs are measured with the same id, so writing them later in the
				// pass reuses these counts.
				if(RoomData != null && RoomData.Count > 0) {
					foreach(var _item in RoomData)
						if(_item != null)
							size += 1 /*tag size*/ 
								+ ProtobufSizeCalculator.GetMessageSize(_item, sizeCacheId);
				}

				// Each id costs its own tag byte plus its varint. For ids 5 and 300 that is
				// (1+1)+(1+2) = 5 bytes, since 300 is at least 128 and needs two varint bytes.
				if(OnlineUserIds != null && OnlineUserIds.Count > 0) {
					foreach(var _item in OnlineUserIds)
						size += 1 /*tag size*/ 
							+ ProtobufSizeCalculator.GetUInt32Size(_item);
				}

				if(OnlinePlayerTokens != null && OnlinePlayerTokens.Count > 0) {
					foreach(var _item in OnlinePlayerTokens)
						if(_item != null)
							size += 1 /*tag size*/ 
								+ ProtobufSizeCalculator.GetStringSize(_item);
				}
				#endregion

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			#endregion

		}

		/// <summary>
		/// Holds one game's resource counters: code ticks, traffic with clients, the web service
		/// and external sites, and CPU aborts. Field numbers do not follow declaration order.
		/// </summary>
		public class GameResourceUsage : IProtobufMessage {

			#region Fields and keys
			/// <summary>
			/// Same per-message size cache as in RunningRoom, keyed by the reference of the id
			/// object.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			#region Fields

			public uint GameId {
				get;
				set;
			}

			public long CodeTicks {
				get;
				set;
			}

			public uint ServerToClientBytesSent {
				get;
				set;
			}

			public uint ServerToClientBytesReceived {
				get;
				set;
			}

			public uint ServerToClientMessagesSent {
				get;
				set;
			}

			public uint ServerToClientMessagesReceived {
				get;
				set;
			}

			public uint ServerToWebserviceBytesSent {
				get;
				set;
			}

			public uint ServerToWebserviceBytesReceived {
				get;
				set;
			}

			public uint ServerToWebserviceRequests {
				get;
				set;
			}

			public uint ServerToWebserviceRequestsError {
				get;
				set;
			}

			public uint ServerToWebserviceRequestsFailed {
				get;
				set;
			}

			public uint ServerToWebserviceRequestsTime {
				get;
				set;
			}

			public uint ServerToExternalSiteBytesSent {
				get;
				set;
			}

			public uint ServerToExternalSiteBytesReceived {
				get;
				set;
			}

			public uint ServerToExternalSiteRequests {
				get;
				set;
			}

			public uint ServerCPUAborts {
				get;
				set;
			}
			#endregion
			#endregion

			#region Serialization
			/// <summary>
			/// Writes in property order, which gives tags 1, 2, 3, 4, 10, 11, 5, 6, 14, 15, 16, 17,
			/// 7, 8, 12, 9. Deserialize matches by number, so this wire order does not affect
			/// reading. Number 13 is not used by this message.
			/// </summary>
			public void Serialize(ProtobufWriter writer, object sizeCacheId) {
				#region Writing
				if(GameId != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(GameId);
				}

				// CodeTicks is the only 64-bit field and is written as an int64 varint.
				if(CodeTicks != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt64(CodeTicks);
				}

				if(ServerToClientBytesSent != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteUInt32(ServerToClientBytesSent);
				}

				if(ServerToClientBytesReceived != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(ServerToClientBytesReceived);
				}

				if(ServerToClientMessagesSent != 0) {
					writer.WriteTag(10, WireType.Varint);
					writer.WriteUInt32(ServerToClientMessagesSent);
				}

				if(ServerToClientMessagesReceived != 0) {
					writer.WriteTag(11, WireType.Varint);
					writer.WriteUInt32(ServerToClientMessagesReceived);
				}

				if(ServerToWebserviceBytesSent != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceBytesSent);
				}

				if(ServerToWebserviceBytesReceived != 0) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceBytesReceived);
				}

				if(ServerToWebserviceRequests != 0) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceRequests);
				}

				if(ServerToWebserviceRequestsError != 0) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceRequestsError);
				}

				// Fields 16 and 17 need two-byte keys, which CalculateSize accounts for with
				// GetTagSize.
				if(ServerToWebserviceRequestsFailed != 0) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceRequestsFailed);
				}

				if(ServerToWebserviceRequestsTime != 0) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteUInt32(ServerToWebserviceRequestsTime);
				}

				if(ServerToExternalSiteBytesSent != 0) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteUInt32(ServerToExternalSiteBytesSent);
				}

				if(ServerToExternalSiteBytesReceived != 0) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteUInt32(ServerToExternalSiteBytesReceived);
				}

				if(ServerToExternalSiteRequests != 0) {
					writer.WriteTag(12, WireType.Varint);
					writer.WriteUInt32(ServerToExternalSiteRequests);
				}

				if(ServerCPUAborts != 0) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteUInt32(ServerCPUAborts);
				}
				#endregion
			}

			/// <summary>
			/// Uses the same reading rules as RunningRoom: a wrong wire type on a known number
			/// throws, unknown numbers are skipped, and fields absent from the stream keep their
			/// current values.
			/// </summary>
			public void Deserialize(ProtobufReader reader) {
				#region Reading
				int key;
				WireType wireType;
				while(reader.ReadHeader(out key, out wireType)) {
					switch(key) {
						case 1:
							if(wireType == WireType.Varint)
								GameId = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(1, "GameId");
						break;

						case 2:
							if(wireType == WireType.Varint)
								CodeTicks = reader.ReadInt64();
							else
								throw new ProtobufException.InvalidProtobufStream(2, "CodeTicks");
						break;

						case 3:
							if(wireType == WireType.Varint)
								ServerToClientBytesSent = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(3, "ServerToClientBytesSent");
						break;

						case 4:
							if(wireType == WireType.Varint)
								ServerToClientBytesReceived = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(4, "ServerToClientBytesReceived");
						break;

						case 10:
							if(wireType == WireType.Varint)
								ServerToClientMessagesSent = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(10, "ServerToClientMessagesSent");
						break;

						case 11:
							if(wireType == WireType.Varint)
								ServerToClientMessagesReceived = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(11, "ServerToClientMessagesReceived");
						break;

						case 5:
							if(wireType == WireType.Varint)
								ServerToWebserviceBytesSent = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(5, "ServerToWebserviceBytesSent");
						break;

						case 6:
							if(wireType == WireType.Varint)
								ServerToWebserviceBytesReceived = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(6, "ServerToWebserviceBytesReceived");
						break;

						case 14:
							if(wireType == WireType.Varint)
								ServerToWebserviceRequests = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(14, "ServerToWebserviceRequests");
						break;

						case 15:
							if(wireType == WireType.Varint)
								ServerToWebserviceRequestsError = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(15, "ServerToWebserviceRequestsError");
						break;

						case 16:
							if(wireType == WireType.Varint)
								ServerToWebserviceRequestsFailed = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(16, "ServerToWebserviceRequestsFailed");
						break;

						case 17:
							if(wireType == WireType.Varint)
								ServerToWebserviceRequestsTime = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(17, "ServerToWebserviceRequestsTime");
						break;

						case 7:
							if(wireType == WireType.Varint)
								ServerToExternalSiteBytesSent = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(7, "ServerToExternalSiteBytesSent");
						break;

						case 8:
							if(wireType == WireType.Varint)
								ServerToExternalSiteBytesReceived = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(8, "ServerToExternalSiteBytesReceived");
						break;

						case 12:
							if(wireType == WireType.Varint)
								ServerToExternalSiteRequests = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(12, "ServerToExternalSiteRequests");
						break;

						case 9:
							if(wireType == WireType.Varint)
								ServerCPUAborts = reader.ReadUInt32();
							else
								throw new ProtobufException.InvalidProtobufStream(9, "ServerCPUAborts");
						break;

						default:
							reader.Skip(key, wireType);
							break;
					}
				}
				#endregion
			}

			/// <summary>
			/// Each condition here must match the one in Serialize for the same property, or the
			/// count drifts from the bytes written.
			/// </summary>
			public int CalculateSize(object sizeCacheId){
				if(cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;

				#region Size calculation
				// Fields 1 to 15 have one-byte varint keys, hence the literal 1.
				if(GameId != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(GameId);

				if(CodeTicks != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetInt64Size(CodeTicks);

				if(ServerToClientBytesSent != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToClientBytesSent);

				if(ServerToClientBytesReceived != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToClientBytesReceived);

				if(ServerToClientMessagesSent != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToClientMessagesSent);

				if(ServerToClientMessagesReceived != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToClientMessagesReceived);

				if(ServerToWebserviceBytesSent != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceBytesSent);

				if(ServerToWebserviceBytesReceived != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceBytesReceived);

				if(ServerToWebserviceRequests != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceRequests);

				if(ServerToWebserviceRequestsError != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceRequestsError);

				// 16 << 3 = 128, the first key value that needs a second varint byte.
				if(ServerToWebserviceRequestsFailed != 0)
					size += ProtobufSizeCalculator.GetTagSize(16)
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceRequestsFailed);

				if(ServerToWebserviceRequestsTime != 0)
					size += ProtobufSizeCalculator.GetTagSize(17)
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToWebserviceRequestsTime);

				if(ServerToExternalSiteBytesSent != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToExternalSiteBytesSent);

				if(ServerToExternalSiteBytesReceived != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToExternalSiteBytesReceived);

				if(ServerToExternalSiteRequests != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerToExternalSiteRequests);

				if(ServerCPUAborts != 0)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetUInt32Size(ServerCPUAborts);
				#endregion

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			#endregion

		}

		/// <summary>
		/// Holds the heartbeat reply: a state string and a list of endpoint strings.
		/// </summary>
		public class ServerHeartbeatOutput : IProtobufMessage {

			#region Fields and keys
			/// <summary>
			/// Same per-message size cache as in the other messages here.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			#region Fields

			public string State {
				get;
				set;
			}

			public List<string> APIEndpoints {
				get;
				set;
			}
			#endregion
			#endregion

			#region Serialization
			/// <summary>
			/// Writes State as field 1 when non-null, then each non-null endpoint as its own field
			/// 2.
			/// </summary>
			public void Serialize(ProtobufWriter writer, object sizeCacheId) {
				#region Writing
				if(State != null) {
					writer.WriteTag(1, WireType.String);
					writer.WriteString(State);
				}

				if(APIEndpoints != null && APIEndpoints.Count > 0) {
					foreach(var _item in APIEndpoints) {
						if(_item != null) {
							writer.WriteTag(2, WireType.String);
							writer.WriteString(_item);
						}
					}
				}
				#endregion
			}

			/// <summary>
			/// A reply without field 2 leaves APIEndpoints null, so Convert implementations see
			/// null rather than an empty list.
			/// </summary>
			public void Deserialize(ProtobufReader reader) {
				#region Reading
				int key;
				WireType wireType;
				while(reader.ReadHeader(out key, out wireType)) {
					switch(key) {
						case 1:
							if(wireType == WireType.String)
								State = reader.ReadString();
							else
								throw new ProtobufException.InvalidProtobufStream(1, "State");
						break;

						case 2:
							if(wireType == WireType.String) {
								if(APIEndpoints == null)
									APIEndpoints = new List<string>();
								APIEndpoints.Add(reader.ReadString());
							} else
								throw new ProtobufException.InvalidProtobufStream(2, "APIEndpoints");
						break;

						default:
							reader.Skip(key, wireType);
							break;
					}
				}
				#endregion
			}

			/// <summary>
			/// Both fields have one-byte tags, and null endpoints are left out here as they are in
			/// Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId){
				if(cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;

				#region Size calculation
				if(State != null)
					size += 1 /*tag size*/ 
						+ ProtobufSizeCalculator.GetStringSize(State);

				if(APIEndpoints != null && APIEndpoints.Count > 0) {
					foreach(var _item in APIEndpoints)
						if(_item != null)
							size += 1 /*tag size*/ 
								+ ProtobufSizeCalculator.GetStringSize(_item);
				}
				#endregion

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			#endregion

		}

		/// <summary>
		/// Gathers heartbeat values in public fields and sends them as call 510. The subclass turns
		/// the reply into T through Convert.
		/// </summary>
		public abstract class ServerHeartbeatCaller<T> {
			/// <summary>
			/// Must be set before Call or CallAsync, since both go through this channel.
			/// </summary>
			public PlayerIOChannel Channel;
			public string ServerId;
			public int AppDomains;
			public int ServerTypes;
			public int MachineCPU;
			public int ProcessCPU;
			public int MemoryUsage;
			public int AvaliableMemory;
			public int FreeMemory;
			/// <summary>
			/// The args object gets these same list instances, not copies.
			/// </summary>
			public List<PlayerIOChannel.RunningRoom> RunningRooms;
			public List<PlayerIOChannel.GameResourceUsage> UsedResources;
			public uint APIRequests;
			public uint APIRequestsError;
			public uint APIRequestsFailed;
			public uint APIRequestsExecuting;
			public uint APIRequestsQueued;
			public uint APIRequestsTime;
			public long ServerUnixTimeUtc;
			/// <summary>
			/// Guards CallAsync so one instance does not start a second asynchronous call.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;

			/// <summary>
			/// Maps the reply to the caller's result type. Call and the async success path both go
			/// through it.
			/// </summary>
			public abstract T Convert(ServerHeartbeatOutput output);

			/// <summary>
			/// Builds fresh args from the current field values on each call and passes the
			/// channel's reply straight to Convert. This path does not check or set inUse.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, new ServerHeartbeatArgs {ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc}));
			}

			/// <summary>
			/// Sends the same args as Call. The reply goes to success, and onError is handed to the
			/// channel unchanged.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Nothing in this class clears inUse, so a second CallAsync on the same instance
				// throws. Use a new caller for each asynchronous heartbeat.
				if(inUse) throw new Exception("Caller already in use");
				inUse = true;
				// Stored because the channel's callback reaches success, which must find the
				// caller's handler.
				this.onSuccess = onSuccess;
				Channel.Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, new ServerHeartbeatArgs {ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc}, new Callback<PlayerIOChannel.ServerHeartbeatOutput>(success), onError);
			}

			/// <summary>
			/// Converts the reply first, then invokes onSuccess only if it is non-null. With a null
			/// handler the result is computed and discarded.
			/// </summary>
			private void success(ServerHeartbeatOutput output) {
				T result = Convert(output);
				if(onSuccess != null) onSuccess(result);
			}
		}

		public partial class GetGameAssemblyUrlArgs : IProtobufMessage {

			#region Fields and keys
			/// <summary>
			/// Same per-message size cache as in the other messages here.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			#region Fields

			public string ClusterAccessKey {
				get;
				set;
			}

			public string GameCodeId {
				get;
				set;
			}

			public string MachineId {
				get;
				set;
			}
			#endregion
			#endregion

			#region Serialization
			/// <summary>
			/// Writes the three strings as fields 1 to 3, leaving out any that are null.
			/// </summary>
			public void Serialize(ProtobufWriter writer, object sizeCacheId) {
				#region Writing
				if(ClusterAccessKey != null) {
					writer.WriteTag(1, WireType.String);
					writer.WriteString(ClusterAccessKey);
				}

				if(GameCodeId != null) {
					writer.WriteTag(2, WireType.String);
					writer.WriteString(GameCodeId);
				}

				if(MachineId != null) {
					writer.WriteTag(3, WireType.String);
					writer.WriteString(MachineId);
				}
				#endregion
			}
			#endregion

		}
		#endregion
	}
}
