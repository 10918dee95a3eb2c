// Stand-in for the studio's client framework library: the game's files import its namespaces, and the parts of the
// game joined so far use nothing from them.
namespace fogs.client
{
}

namespace fogs.client.pool
{
}

namespace FogsGame
{
}

namespace NetMsg
{
}
