using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RichEditWpf.Tests")]
