// The vsdata contracts hold no type the client uses; GCloudVoiceManager only imports the namespace.
namespace telnorix.proto.vsdata
{
}
