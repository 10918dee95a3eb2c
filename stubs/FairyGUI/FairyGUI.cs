// Stand-in for the FairyGUI library's namespace: GCloudVoiceManager imports it and uses none of its types.
namespace FairyGUI
{
}
