// The files of this folder import these namespaces (DrawDateDictionary.cs, DrawRadar.cs, View.cs),
// but use no type from them. Declaring them here keeps those using directives valid.
namespace EvmeNia.Data.Query
{
}

namespace Visual.Core.DataSets
{
}
