using System.Collections.Generic;
using MicroProtobuf;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public enum ApiSecurityRule
        {
            ClientDecide = 0,
            UseHttp = 1,
            UseHttps = 2,
        }

        public class KeyValuePair : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Key { get; set; }
            public string Value { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Key != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                if(Value != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Value);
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
                                throw new ProtobufException.InvalidProtobufStream(2, "Value");
                            Value = reader.ReadString();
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
                if(Value != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Value);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class PlayerInsightState : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public int PlayersOnline { get; set; }
            public List<KeyValuePair> Segments { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(PlayersOnline != 0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(PlayersOnline);
                }
                if(Segments != null)
                {
                    foreach(KeyValuePair item in Segments)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "PlayersOnline");
                            PlayersOnline = reader.ReadInt32();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Segments");
                            if(Segments == null)
                                Segments = new List<KeyValuePair>();
                            Segments.Add(reader.ReadMessage(new KeyValuePair()));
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

                if(PlayersOnline != 0)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size(PlayersOnline);
                if(Segments != null)
                {
                    foreach(KeyValuePair item in Segments)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class AuthenticateStartDialog : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Name { get; set; }
            public List<KeyValuePair> Arguments { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Name != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Name);
                }
                if(Arguments != null)
                {
                    foreach(KeyValuePair item in Arguments)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Name");
                            Name = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Arguments");
                            if(Arguments == null)
                                Arguments = new List<KeyValuePair>();
                            Arguments.Add(reader.ReadMessage(new KeyValuePair()));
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
                if(Arguments != null)
                {
                    foreach(KeyValuePair item in Arguments)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class Error : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public ErrorCode ErrorCode { get; set; }
            public string Message { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(ErrorCode != (ErrorCode)0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32((int)ErrorCode);
                }
                if(Message != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Message);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "ErrorCode");
                            ErrorCode = (ErrorCode)reader.ReadInt32();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Message");
                            Message = reader.ReadString();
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

                if(ErrorCode != (ErrorCode)0)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetInt32Size((int)ErrorCode);
                if(Message != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Message);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class ConnectArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string GameId { get; set; }
            public string ConnectionId { get; set; }
            public string UserId { get; set; }
            public string Auth { get; set; }
            public string PartnerId { get; set; }
            public List<string> PlayerInsightSegments { get; set; }
            public string ClientAPI { get; set; }
            public List<KeyValuePair> ClientInfo { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if(ConnectionId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(ConnectionId);
                }
                if(UserId != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if(Auth != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(Auth);
                }
                if(PartnerId != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                if(PlayerInsightSegments != null)
                {
                    foreach(string item in PlayerInsightSegments)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
                if(ClientAPI != null)
                {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                if(ClientInfo != null)
                {
                    foreach(KeyValuePair item in ClientInfo)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(8, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "GameId");
                            GameId = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "ConnectionId");
                            ConnectionId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "Auth");
                            Auth = reader.ReadString();
                            break;
                        case 5:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(5, "PartnerId");
                            PartnerId = reader.ReadString();
                            break;
                        case 6:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(6, "PlayerInsightSegments");
                            if(PlayerInsightSegments == null)
                                PlayerInsightSegments = new List<string>();
                            PlayerInsightSegments.Add(reader.ReadString());
                            break;
                        case 7:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(7, "ClientAPI");
                            ClientAPI = reader.ReadString();
                            break;
                        case 8:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(8, "ClientInfo");
                            if(ClientInfo == null)
                                ClientInfo = new List<KeyValuePair>();
                            ClientInfo.Add(reader.ReadMessage(new KeyValuePair()));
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

                if(GameId != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(GameId);
                if(ConnectionId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(ConnectionId);
                if(UserId != null)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetStringSize(UserId);
                if(Auth != null)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(Auth);
                if(PartnerId != null)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetStringSize(PartnerId);
                if(PlayerInsightSegments != null)
                {
                    foreach(string item in PlayerInsightSegments)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }
                if(ClientAPI != null)
                    result += ProtobufSizeCalculator.GetTagSize(7) + ProtobufSizeCalculator.GetStringSize(ClientAPI);
                if(ClientInfo != null)
                {
                    foreach(KeyValuePair item in ClientInfo)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(8) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class ConnectOutput : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Token { get; set; }
            public string UserId { get; set; }
            public bool ShowBranding { get; set; }
            public string GameFSRedirectMap { get; set; }
            public string PartnerId { get; set; }
            public PlayerInsightState PlayerInsightState { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if(ShowBranding != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if(GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if(PartnerId != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                if(PlayerInsightState != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Token");
                            Token = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "ShowBranding");
                            ShowBranding = reader.ReadBool();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "GameFSRedirectMap");
                            GameFSRedirectMap = reader.ReadString();
                            break;
                        case 5:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(5, "PartnerId");
                            PartnerId = reader.ReadString();
                            break;
                        case 6:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(6, "PlayerInsightState");
                            PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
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

                if(Token != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Token);
                if(UserId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(UserId);
                if(ShowBranding != false)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetBoolSize(ShowBranding);
                if(GameFSRedirectMap != null)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(GameFSRedirectMap);
                if(PartnerId != null)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetStringSize(PartnerId);
                if(PlayerInsightState != null)
                    result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class AuthenticateArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string GameId { get; set; }
            public string ConnectionId { get; set; }
            public List<KeyValuePair> AuthenticationArguments { get; set; }
            public List<string> PlayerInsightSegments { get; set; }
            public string ClientAPI { get; set; }
            public List<KeyValuePair> ClientInfo { get; set; }
            public List<string> PlayCodes { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if(ConnectionId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(ConnectionId);
                }
                if(AuthenticationArguments != null)
                {
                    foreach(KeyValuePair item in AuthenticationArguments)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(PlayerInsightSegments != null)
                {
                    foreach(string item in PlayerInsightSegments)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
                if(ClientAPI != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                if(ClientInfo != null)
                {
                    foreach(KeyValuePair item in ClientInfo)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(PlayCodes != null)
                {
                    foreach(string item in PlayCodes)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(7, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "GameId");
                            GameId = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "ConnectionId");
                            ConnectionId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "AuthenticationArguments");
                            if(AuthenticationArguments == null)
                                AuthenticationArguments = new List<KeyValuePair>();
                            AuthenticationArguments.Add(reader.ReadMessage(new KeyValuePair()));
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "PlayerInsightSegments");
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
                            ClientInfo.Add(reader.ReadMessage(new KeyValuePair()));
                            break;
                        case 7:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(7, "PlayCodes");
                            if(PlayCodes == null)
                                PlayCodes = new List<string>();
                            PlayCodes.Add(reader.ReadString());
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

                if(GameId != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(GameId);
                if(ConnectionId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(ConnectionId);
                if(AuthenticationArguments != null)
                {
                    foreach(KeyValuePair item in AuthenticationArguments)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(PlayerInsightSegments != null)
                {
                    foreach(string item in PlayerInsightSegments)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }
                if(ClientAPI != null)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetStringSize(ClientAPI);
                if(ClientInfo != null)
                {
                    foreach(KeyValuePair item in ClientInfo)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(PlayCodes != null)
                {
                    foreach(string item in PlayCodes)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(7) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class AuthenticateOutput : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Token { get; set; }
            public string UserId { get; set; }
            public bool ShowBranding { get; set; }
            public string GameFSRedirectMap { get; set; }
            public PlayerInsightState PlayerInsightState { get; set; }
            public List<AuthenticateStartDialog> StartDialogs { get; set; }
            public bool IsSocialNetworkUser { get; set; }
            public List<string> NewPlayCodes { get; set; }
            public List<string> ApiServerHosts { get; set; }
            public ApiSecurityRule ApiSecurity { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if(ShowBranding != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if(GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if(PlayerInsightState != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
                if(StartDialogs != null)
                {
                    foreach(AuthenticateStartDialog item in StartDialogs)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(IsSocialNetworkUser != false)
                {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteBool(IsSocialNetworkUser);
                }
                if(NewPlayCodes != null)
                {
                    foreach(string item in NewPlayCodes)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(8, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
                if(ApiServerHosts != null)
                {
                    foreach(string item in ApiServerHosts)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(9, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
                if(ApiSecurity != (ApiSecurityRule)0)
                {
                    writer.WriteTag(10, WireType.Varint);
                    writer.WriteInt32((int)ApiSecurity);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Token");
                            Token = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "ShowBranding");
                            ShowBranding = reader.ReadBool();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "GameFSRedirectMap");
                            GameFSRedirectMap = reader.ReadString();
                            break;
                        case 5:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(5, "PlayerInsightState");
                            PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
                            break;
                        case 6:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(6, "StartDialogs");
                            if(StartDialogs == null)
                                StartDialogs = new List<AuthenticateStartDialog>();
                            StartDialogs.Add(reader.ReadMessage(new AuthenticateStartDialog()));
                            break;
                        case 7:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(7, "IsSocialNetworkUser");
                            IsSocialNetworkUser = reader.ReadBool();
                            break;
                        case 8:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(8, "NewPlayCodes");
                            if(NewPlayCodes == null)
                                NewPlayCodes = new List<string>();
                            NewPlayCodes.Add(reader.ReadString());
                            break;
                        case 9:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(9, "ApiServerHosts");
                            if(ApiServerHosts == null)
                                ApiServerHosts = new List<string>();
                            ApiServerHosts.Add(reader.ReadString());
                            break;
                        case 10:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(10, "ApiSecurity");
                            ApiSecurity = (ApiSecurityRule)reader.ReadInt32();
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

                if(Token != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Token);
                if(UserId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(UserId);
                if(ShowBranding != false)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetBoolSize(ShowBranding);
                if(GameFSRedirectMap != null)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(GameFSRedirectMap);
                if(PlayerInsightState != null)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
                if(StartDialogs != null)
                {
                    foreach(AuthenticateStartDialog item in StartDialogs)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }
                if(IsSocialNetworkUser != false)
                    result += ProtobufSizeCalculator.GetTagSize(7) + ProtobufSizeCalculator.GetBoolSize(IsSocialNetworkUser);
                if(NewPlayCodes != null)
                {
                    foreach(string item in NewPlayCodes)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(8) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }
                if(ApiServerHosts != null)
                {
                    foreach(string item in ApiServerHosts)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(9) + ProtobufSizeCalculator.GetStringSize(item);
                    }
                }
                if(ApiSecurity != (ApiSecurityRule)0)
                    result += ProtobufSizeCalculator.GetTagSize(10) + ProtobufSizeCalculator.GetInt32Size((int)ApiSecurity);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class SimpleUserGetSecureLoginInfoArgs : IProtobufMessage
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

        public class SimpleUserGetSecureLoginInfoOutput : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public byte[] PublicKey { get; set; }
            public string Nonce { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(PublicKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteBytes(PublicKey);
                }
                if(Nonce != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Nonce);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "PublicKey");
                            PublicKey = reader.ReadBytes();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Nonce");
                            Nonce = reader.ReadString();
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

                if(PublicKey != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetBytesSize(PublicKey);
                if(Nonce != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Nonce);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class WriteErrorArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Source { get; set; }
            public string Error { get; set; }
            public string Details { get; set; }
            public string Stacktrace { get; set; }
            public List<KeyValuePair> ExtraData { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Source != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Source);
                }
                if(Error != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Error);
                }
                if(Details != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(Details);
                }
                if(Stacktrace != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(Stacktrace);
                }
                if(ExtraData != null)
                {
                    foreach(KeyValuePair item in ExtraData)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(5, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Source");
                            Source = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Error");
                            Error = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "Details");
                            Details = reader.ReadString();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "Stacktrace");
                            Stacktrace = reader.ReadString();
                            break;
                        case 5:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(5, "ExtraData");
                            if(ExtraData == null)
                                ExtraData = new List<KeyValuePair>();
                            ExtraData.Add(reader.ReadMessage(new KeyValuePair()));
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

                if(Source != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Source);
                if(Error != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(Error);
                if(Details != null)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetStringSize(Details);
                if(Stacktrace != null)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(Stacktrace);
                if(ExtraData != null)
                {
                    foreach(KeyValuePair item in ExtraData)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class WriteErrorOutput : IProtobufMessage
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

        public class AchievementsRefreshArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string LastVersion { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(LastVersion != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "LastVersion");
                            LastVersion = reader.ReadString();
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

                if(LastVersion != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(LastVersion);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public class AchievementsRefreshOutput : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Version { get; set; }
            public List<Achievement> Achievements { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Version != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if(Achievements != null)
                {
                    foreach(Achievement item in Achievements)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Version");
                            Version = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "Achievements");
                            if(Achievements == null)
                                Achievements = new List<Achievement>();
                            Achievements.Add(reader.ReadMessage(new Achievement()));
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

                if(Version != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Version);
                if(Achievements != null)
                {
                    foreach(Achievement item in Achievements)
                    {
                        if(item != null)
                            result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetMessageSize(item, sizeCacheId);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public partial class Achievement : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Identifier { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public string ImageUrl { get; set; }
            public uint ProgressGoal { get; set; }
            public uint Progress { get; set; }
            public long LastUpdated { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Identifier != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if(Title != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Title);
                }
                if(Description != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(Description);
                }
                if(ImageUrl != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(ImageUrl);
                }
                if(ProgressGoal != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteUInt32(ProgressGoal);
                }
                if(Progress != 0)
                {
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteUInt32(Progress);
                }
                if(LastUpdated != 0)
                {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteInt64(LastUpdated);
                }
            }
        }

        public partial class SimpleConnectOutput : IProtobufMessage
        {
            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if(ShowBranding != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if(GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if(PartnerId != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                if(PlayerInsightState != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "Token");
                            Token = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "ShowBranding");
                            ShowBranding = reader.ReadBool();
                            break;
                        case 4:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(4, "GameFSRedirectMap");
                            GameFSRedirectMap = reader.ReadString();
                            break;
                        case 5:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(5, "PartnerId");
                            PartnerId = reader.ReadString();
                            break;
                        case 6:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(6, "PlayerInsightState");
                            PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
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

                if(Token != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(Token);
                if(UserId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(UserId);
                if(ShowBranding != false)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetBoolSize(ShowBranding);
                if(GameFSRedirectMap != null)
                    result += ProtobufSizeCalculator.GetTagSize(4) + ProtobufSizeCalculator.GetStringSize(GameFSRedirectMap);
                if(PartnerId != null)
                    result += ProtobufSizeCalculator.GetTagSize(5) + ProtobufSizeCalculator.GetStringSize(PartnerId);
                if(PlayerInsightState != null)
                    result += ProtobufSizeCalculator.GetTagSize(6) + ProtobufSizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        public partial class ServerHeartbeatArgs : IProtobufMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string ServerId { get; set; }
            public int AppDomains { get; set; }
            public int ServerTypes { get; set; }
            public int MachineCPU { get; set; }
            public int ProcessCPU { get; set; }
            public int MemoryUsage { get; set; }
            public int AvaliableMemory { get; set; }
            public int FreeMemory { get; set; }
            public List<RunningRoom> RunningRooms { get; set; }
            public List<GameResourceUsage> UsedResources { get; set; }
            public uint APIRequests { get; set; }
            public uint APIRequestsError { get; set; }
            public uint APIRequestsFailed { get; set; }
            public uint APIRequestsExecuting { get; set; }
            public uint APIRequestsQueued { get; set; }
            public uint APIRequestsTime { get; set; }
            public long ServerUnixTimeUtc { get; set; }

            public void Serialize(ProtobufWriter writer, object sizeCacheId)
            {
                if(ServerId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ServerId);
                }
                if(AppDomains != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(AppDomains);
                }
                if(ServerTypes != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteInt32(ServerTypes);
                }
                if(MachineCPU != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(MachineCPU);
                }
                if(ProcessCPU != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(ProcessCPU);
                }
                if(MemoryUsage != 0)
                {
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteInt32(MemoryUsage);
                }
                if(AvaliableMemory != 0)
                {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteInt32(AvaliableMemory);
                }
                if(FreeMemory != 0)
                {
                    writer.WriteTag(8, WireType.Varint);
                    writer.WriteInt32(FreeMemory);
                }
                if(RunningRooms != null)
                {
                    foreach(RunningRoom item in RunningRooms)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(9, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(UsedResources != null)
                {
                    foreach(GameResourceUsage item in UsedResources)
                    {
                        if(item != null)
                        {
                            writer.WriteTag(10, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if(APIRequests != 0)
                {
                    writer.WriteTag(11, WireType.Varint);
                    writer.WriteUInt32(APIRequests);
                }
                if(APIRequestsError != 0)
                {
                    writer.WriteTag(12, WireType.Varint);
                    writer.WriteUInt32(APIRequestsError);
                }
                if(APIRequestsFailed != 0)
                {
                    writer.WriteTag(13, WireType.Varint);
                    writer.WriteUInt32(APIRequestsFailed);
                }
                if(APIRequestsExecuting != 0)
                {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(APIRequestsExecuting);
                }
                if(APIRequestsQueued != 0)
                {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(APIRequestsQueued);
                }
                if(APIRequestsTime != 0)
                {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(APIRequestsTime);
                }
                if(ServerUnixTimeUtc != 0)
                {
                    writer.WriteTag(19, WireType.Varint);
                    writer.WriteInt64(ServerUnixTimeUtc);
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
                                throw new ProtobufException.InvalidProtobufStream(1, "ServerId");
                            ServerId = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(2, "AppDomains");
                            AppDomains = reader.ReadInt32();
                            break;
                        case 3:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(3, "ServerTypes");
                            ServerTypes = reader.ReadInt32();
                            break;
                        case 4:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(4, "MachineCPU");
                            MachineCPU = reader.ReadInt32();
                            break;
                        case 5:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(5, "ProcessCPU");
                            ProcessCPU = reader.ReadInt32();
                            break;
                        case 6:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(6, "MemoryUsage");
                            MemoryUsage = reader.ReadInt32();
                            break;
                        case 7:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(7, "AvaliableMemory");
                            AvaliableMemory = reader.ReadInt32();
                            break;
                        case 8:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(8, "FreeMemory");
                            FreeMemory = reader.ReadInt32();
                            break;
                        case 9:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(9, "RunningRooms");
                            if(RunningRooms == null)
                                RunningRooms = new List<RunningRoom>();
                            RunningRooms.Add(reader.ReadMessage(new RunningRoom()));
                            break;
                        case 10:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(10, "UsedResources");
                            if(UsedResources == null)
                                UsedResources = new List<GameResourceUsage>();
                            UsedResources.Add(reader.ReadMessage(new GameResourceUsage()));
                            break;
                        case 11:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(11, "APIRequests");
                            APIRequests = reader.ReadUInt32();
                            break;
                        case 12:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(12, "APIRequestsError");
                            APIRequestsError = reader.ReadUInt32();
                            break;
                        case 13:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(13, "APIRequestsFailed");
                            APIRequestsFailed = reader.ReadUInt32();
                            break;
                        case 16:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(16, "APIRequestsExecuting");
                            APIRequestsExecuting = reader.ReadUInt32();
                            break;
                        case 17:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(17, "APIRequestsQueued");
                            APIRequestsQueued = reader.ReadUInt32();
                            break;
                        case 18:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(18, "APIRequestsTime");
                            APIRequestsTime = reader.ReadUInt32();
                            break;
                        case 19:
                            if(wt != WireType.Varint)
                                throw new ProtobufException.InvalidProtobufStream(19, "ServerUnixTimeUtc");
                            ServerUnixTimeUtc = reader.ReadInt64();
                            break;
                        default:
                            reader.Skip(header, wt);
                            break;
                    }
                }
            }
        }

        public partial class GetGameAssemblyUrlArgs : IProtobufMessage
        {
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
                                throw new ProtobufException.InvalidProtobufStream(1, "ClusterAccessKey");
                            ClusterAccessKey = reader.ReadString();
                            break;
                        case 2:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(2, "GameCodeId");
                            GameCodeId = reader.ReadString();
                            break;
                        case 3:
                            if(wt != WireType.LengthDelimited)
                                throw new ProtobufException.InvalidProtobufStream(3, "MachineId");
                            MachineId = reader.ReadString();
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

                if(ClusterAccessKey != null)
                    result += ProtobufSizeCalculator.GetTagSize(1) + ProtobufSizeCalculator.GetStringSize(ClusterAccessKey);
                if(GameCodeId != null)
                    result += ProtobufSizeCalculator.GetTagSize(2) + ProtobufSizeCalculator.GetStringSize(GameCodeId);
                if(MachineId != null)
                    result += ProtobufSizeCalculator.GetTagSize(3) + ProtobufSizeCalculator.GetStringSize(MachineId);

                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }
    }
}
