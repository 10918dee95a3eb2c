// Stand-in for the Lua binding library's "Lua" namespace: UmengManager imports it and uses none of its types.
namespace Lua
{
}
