namespace MicroProtobuf
{
	public interface IProtobufMessage
	{
		void Serialize(ProtobufWriter writer, object sizeCacheId);
		void Deserialize(ProtobufReader reader);
		int CalculateSize(object sizeCacheId);
	}
}
