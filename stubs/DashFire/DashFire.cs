// Stand-in for the DashFire library's namespace: UIModelRotate imports it and uses none of its types.
namespace DashFire
{
}
