// Stand-in for the SLua binding library: KeySettingConfig.cs imports its namespace and uses nothing from it.
namespace SLua
{
}
