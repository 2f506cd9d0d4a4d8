// Stand-in for Easy Save 2's ES2Types namespace (the library's type serializers). alphaTestScript
// imports it and uses nothing from it, so it only has to exist.
namespace ES2Types
{
}
