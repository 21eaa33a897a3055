[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Fenvolin")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Core.Tests")]
