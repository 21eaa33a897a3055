[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Update.Tests")]
