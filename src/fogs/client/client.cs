// The game's client namespace: UmengManager, AttrHelper and LoginMsgHandler import it; none of its types is used.
namespace fogs.client
{
}
