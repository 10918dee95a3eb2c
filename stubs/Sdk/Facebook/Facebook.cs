// Stand-in for the Facebook SDK's Unity namespace: YouMeStates imports it and uses none of its types.
namespace Facebook.Unity
{
}
