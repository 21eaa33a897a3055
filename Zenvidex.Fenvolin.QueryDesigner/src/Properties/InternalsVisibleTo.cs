[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("QueryDesigner.Tests")]
