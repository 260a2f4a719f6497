using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GeoUtil.Tests")]
