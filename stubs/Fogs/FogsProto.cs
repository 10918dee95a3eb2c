// Stand-in for the studio's match protocol namespace, which MatchView.cs imports and uses nothing from.
namespace FogsProto.Match
{
}
