[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Forms.Tests")]
