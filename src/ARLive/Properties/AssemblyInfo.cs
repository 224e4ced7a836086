using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ARLive.Tests")]
