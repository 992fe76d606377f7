using System.Collections.Generic;
using MicroProtobuf;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public virtual string Token { get; set; }

        internal virtual string ApiUrl { get; set; }

        // Sends one API call and returns the output bytes; a failure is thrown as a PlayerIOError.
        internal abstract byte[] Request(int method, byte[] args);

        // Sends one API call without blocking; the callbacks run on the frame loop's thread.
        internal abstract void Request(int method, byte[] args, Callback<byte[]> successCallback, Callback<PlayerIOError> errorCallback);

        public TOutput Call<TArgs, TOutput, TError>(int method, TArgs args) where TArgs : IProtobufMessage where TOutput : IProtobufMessage, new() where TError : PlayerIOError
        {
            return readOutput<TOutput>(Request(method, ProtobufWriter.Serialize(args)));
        }

        public void Call<TArgs, TOutput, TError>(int method, TArgs args, Callback<TOutput> successCallback, Callback<TError> errorCallback) where TArgs : IProtobufMessage where TOutput : IProtobufMessage, new() where TError : PlayerIOError
        {
            Request(method, ProtobufWriter.Serialize(args), delegate (byte[] output)
            {
                TOutput result = readOutput<TOutput>(output);
                if (successCallback != null)
                    successCallback(result);
            }, delegate (PlayerIOError error)
            {
                if (errorCallback == null)
                    throw error;
                errorCallback((TError)error);
            });
        }

        static TOutput readOutput<TOutput>(byte[] output) where TOutput : IProtobufMessage, new()
        {
            TOutput result = new TOutput();
            try
            {
                result.Deserialize(new ProtobufReader(output));
            }
            catch (ProtobufException e)
            {
                throw new PlayerIOError(ErrorCode.InternalError, "Invalid answer from the API server: " + e.Message);
            }
            return result;
        }

        internal static List<KeyValuePair> ToKeyValuePairs(Dictionary<string, string> dictionary)
        {
            var pairs = new List<KeyValuePair>();
            if (dictionary != null)
            {
                foreach (var entry in dictionary)
                    pairs.Add(new KeyValuePair() { Key = entry.Key, Value = entry.Value });
            }
            return pairs;
        }

        public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<ConnectOutput> successCallback, Callback<PlayerIOError> errorCallback)
        {
            Call<ConnectArgs, ConnectOutput, PlayerIOError>(10, new ConnectArgs() { GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = ToKeyValuePairs(clientInfo) }, successCallback, errorCallback);
        }

        public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<AuthenticateOutput> successCallback, Callback<PlayerIOError> errorCallback)
        {
            Call<AuthenticateArgs, AuthenticateOutput, PlayerIOError>(13, new AuthenticateArgs() { GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = ToKeyValuePairs(authenticationArguments), PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = ToKeyValuePairs(clientInfo), PlayCodes = playCodes }, successCallback, errorCallback);
        }

        public void SimpleUserGetSecureLoginInfo(Callback<SimpleUserGetSecureLoginInfoOutput> successCallback, Callback<PlayerIOError> errorCallback)
        {
            Call<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput, PlayerIOError>(14, new SimpleUserGetSecureLoginInfoArgs(), successCallback, errorCallback);
        }

        public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData)
        {
            Call<WriteErrorArgs, WriteErrorOutput, PlayerIOError>(50, new WriteErrorArgs() { Source = source, Error = error, Details = details, Stacktrace = stacktrace, ExtraData = ToKeyValuePairs(extraData) });
        }
    }
}
