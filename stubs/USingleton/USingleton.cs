// Stands in for the USingleton_NET35 singleton library: MatchSound.cs imports its namespace and uses none of its types.
namespace USingleton_NET35
{
}
