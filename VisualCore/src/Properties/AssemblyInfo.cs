using System.Runtime.CompilerServices;

// The tests drive the internal canvas, tools and .vp reader/writer directly.
[assembly: InternalsVisibleTo("COSFIM.Tests")]
