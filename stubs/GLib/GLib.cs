// Stand-in for the GLib utility library: GameMatch.cs imports its namespace and uses nothing from it.
namespace GLib
{
}
