// Stand-in for the protobuf helper library's namespace, which GeneratorHelper.cs imports and uses nothing from.
namespace GpbHelper
{
}
